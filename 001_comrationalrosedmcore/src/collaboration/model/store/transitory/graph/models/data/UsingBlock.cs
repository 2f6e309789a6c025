/*
 * Holds storage settings for a data model element and converts them to and from a
 * semicolon-separated expression of five fields. Expression builds the text from the current
 * properties and decomposeExpression parses such text back into them. The two must therefore agree
 * on field order: kind, data set name, primary quantity, secondary quantity, erase.
 */
using System;
using Tokenizer = SupportClass.Tokenizer;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public class UsingBlock : IUsingBlock
	{
		virtual public IAbstractDataModelElement OwningAbstractElement
		{
			
			get
			{
				return owningAbstractElement;
			}
			
		}
		virtual public System.String Expression
		{
			
			get
			{
				// Worked example: DataSet 1, DataSetName CAT1, PrimaryQuantity 10,
				// SecondaryQuantity 0 and Erase 2 give VCAT;CAT1;10;;YES. The constructor defaults
				// give STOGROUP;;;; followed by a single space.
				System.String expression = "";
				
				int primaryQty = PrimaryQuantity;
				
				int secondaryQty = SecondaryQuantity;
				
				sbyte dataset = DataSet;						// 1 -> VCAT, otherwise STOGROUP
				
				sbyte erasestatus = Erase;						// 0 -> space, 1 -> NO , 2 -> YES
				
				if (dataset == 1)
					expression = "VCAT;" + DataSetName + ";";
				else
					expression = "STOGROUP;" + DataSetName + ";";
				
				// Zero or negative quantities leave the field empty rather than writing 0. The
				// separator is still appended, so the text always has five fields.
				if (primaryQty > 0)
					expression += primaryQty;
				
				expression += ";";
				
				if (secondaryQty > 0)
					expression += secondaryQty;
				
				expression += ";";
				
				if (erasestatus == 2)
					expression += "YES";
				else if (erasestatus == 1)
					expression += "NO";
				else
					expression += " ";
				
				return expression;
			}
			
		}
		virtual public sbyte DataSet
		{
			
			get
			{
				return dataSet;
			}
			
			set
			{
				dataSet = value;
			}
			
		}
		virtual public System.String DataSetName
		{
			
			get
			{
				return dataSetName;
			}
			
			set
			{
				dataSetName = value;
			}
			
		}
		virtual public int PrimaryQuantity
		{
			
			get
			{
				return primaryQty;
			}
			
			set
			{
				primaryQty = value;
			}
			
		}
		virtual public int SecondaryQuantity
		{
			
			get
			{
				return secondaryQty;
			}
			
			set
			{
				secondaryQty = value;
			}
			
		}
		virtual public sbyte Erase
		{
			
			get
			{
				return earse;
			}
			
			set
			{
				earse = value;
			}
			
		}
		private AbstractDataModelElement owningAbstractElement;
		private System.String dataSetName;
		private int primaryQty;
		private int secondaryQty;
		private sbyte dataSet;
		private sbyte earse;
		internal UsingBlock(AbstractDataModelElement owningAbstractElement)
		{
			this.owningAbstractElement = owningAbstractElement;
			dataSetName = "";
			primaryQty = 0;
			secondaryQty = 0;
			dataSet = 0;
			earse = 0;
		}
		
		public virtual void  decomposeExpression(System.String expression)
		{
			// Any field count other than five leaves every property unchanged, and that includes a
			// data set name that itself contains a semicolon.
			System.String[] temp_fields = expression.Split(';');
			if (temp_fields.Length == 5)
			{
				// If Int32.Parse throws, the empty catch swallows it. Properties assigned before
				// the failure keep their new values, and the later ones keep their old values.
				try
				{
					System.String token = temp_fields[0];
					// Compared case-insensitively; any kind other than VCAT, including STOGROUP,
					// becomes 0.
					if (token.ToUpper().Equals("VCAT".ToUpper()))
						DataSet = 1;
					else
						DataSet = 0;
					DataSetName = temp_fields[1];
					// Empty fields read as 0 and negatives are clamped to 0, which mirrors how
					// Expression omits non-positive quantities.
					int tempPrimaryQty = temp_fields[2].Length == 0 ? 0 : System.Int32.Parse(temp_fields[2]);
					if (tempPrimaryQty < 0)
					{
						tempPrimaryQty = 0;
					}
					PrimaryQuantity = tempPrimaryQty;
					int tempSecondaryQty = temp_fields[3].Length == 0 ? 0 : System.Int32.Parse(temp_fields[3]);
					if (tempSecondaryQty < 0)
					{
						tempSecondaryQty = 0;
					}
					SecondaryQuantity = tempSecondaryQty;
					System.String power = temp_fields[4];
					// Anything other than YES or NO maps to 0, including the single space that
					// Expression writes, so that case round-trips.
					if (power.ToUpper().Equals("YES".ToUpper()))
						Erase = 2;
					else if (power.ToUpper().Equals("NO".ToUpper()))
						Erase = 1;
					else
						Erase = 0;
				}
				catch (System.Exception)
				{
				}
			}
		}
	}
}
