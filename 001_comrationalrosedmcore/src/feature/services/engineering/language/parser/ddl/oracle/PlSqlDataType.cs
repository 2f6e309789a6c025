/*
 * Represents the data types a PL/SQL declaration can carry and turns each one into a model native
 * data type through the database's type resolver. The base getINativeDataType passes the type's
 * ToString text to the resolver, so for most of the fixed-name kinds the printed name is also the
 * name that gets resolved. LanguageDefined, UserDefined and StringExplicitSized replace that
 * default. Each kind's equals compares the kind and then its payload, such as the type id, the
 * wrapped internal type or the size.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	
	abstract internal class PlSqlDataType
	{
		/// <summary>
		/// Wraps a built-in internal type. When written_ is set, that SqlDataType takes over
		/// resolution.
		/// </summary>
		internal class LanguageDefined:PlSqlDataType
		{
			virtual internal InternalDataType LanguageDefinedDataType_
			{
				get
				{
					return languageDefinedDataType_;
				}
				
			}
			private InternalDataType languageDefinedDataType_;
			private SqlDataType written_;
			
			internal LanguageDefined(InternalDataType languageDefinedDataType)
			{
				languageDefinedDataType_ = languageDefinedDataType;
			}
			
			/// <summary> A parameter's type as a column's: as written outside the Oracle family. </summary>
			internal LanguageDefined(InternalDataType languageDefinedDataType, SqlDataType written):this(languageDefinedDataType)
			{
				written_ = written;
			}
			
			/// <summary>
			/// Only the wrapped internal types are compared. Two instances that differ only in
			/// written_ compare equal.
			/// </summary>
			internal override bool equals(PlSqlDataType dataType)
			{
				if ((System.Object)dataType is PlSqlDataType.LanguageDefined)
					return LanguageDefinedDataType_.equals(((PlSqlDataType.LanguageDefined) dataType).LanguageDefinedDataType_);
				return false;
			}
			
			/// <summary>
			/// When written_ is set, resolution goes through SqlDataType, which uses the text as
			/// written in a database outside the Oracle family.
			/// </summary>
			internal override INativeDataType getINativeDataType(IDatabase database)
			{
				if (written_ != null)
					return written_.getINativeDataType(database);
				return LanguageDefinedDataType_.getINativeDataType(database);
			}
			
			public  override System.String ToString()
			{
				return LanguageDefinedDataType_.ToString();
			}
		}
		
		internal class UserDefined:PlSqlDataType
		{
			virtual internal QualifiedIdentifier UserDefinedTypeId
			{
				get
				{
					return userDefinedTypeId_;
				}
				
			}
			private QualifiedIdentifier userDefinedTypeId_;
			
			internal UserDefined(QualifiedIdentifier userDefinedTypeId)
			{
				userDefinedTypeId_ = userDefinedTypeId;
			}
			
			/// <summary>
			/// An exact type test is used here. RowType, AssociatedObjectType and RefObjectType
			/// derive from UserDefined, so an "is" test would let, say, a RowType with the same id
			/// equal a plain UserDefined.
			/// </summary>
			internal override bool equals(PlSqlDataType dataType)
			{
                if ((System.Object)dataType != null && dataType.GetType() == typeof(PlSqlDataType.UserDefined))
					return UserDefinedTypeId.equals(((PlSqlDataType.UserDefined) dataType).UserDefinedTypeId);
				return false;
			}
			
			/// <summary>
			/// ToString is virtual, so subclasses resolve by their decorated text. For example, a
			/// RowType for EMP asks the resolver for "EMP%ROWTYPE".
			/// </summary>
			internal override INativeDataType getINativeDataType(IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(ToString());
			}
			
			public  override System.String ToString()
			{
				return UserDefinedTypeId.ToString();
			}
		}
		
		internal class RowType:UserDefined
		{
			internal RowType(QualifiedIdentifier userDefinedTypeId):base(userDefinedTypeId)
			{
			}
			
			internal override bool equals(PlSqlDataType dataType)
			{
				if ((System.Object)dataType is PlSqlDataType.RowType)
					return UserDefinedTypeId.equals(((PlSqlDataType.RowType) dataType).UserDefinedTypeId);
				return false;
			}
			
			public  override System.String ToString()
			{
				return UserDefinedTypeId.ToString() + "%ROWTYPE";
			}
		}
		
		internal class AssociatedObjectType:UserDefined
		{
			internal AssociatedObjectType(QualifiedIdentifier userDefinedTypeId):base(userDefinedTypeId)
			{
			}
			
			internal override bool equals(PlSqlDataType dataType)
			{
				if ((System.Object)dataType is PlSqlDataType.AssociatedObjectType)
					return UserDefinedTypeId.equals(((PlSqlDataType.AssociatedObjectType) dataType).UserDefinedTypeId);
				return false;
			}
			
			public  override System.String ToString()
			{
				return UserDefinedTypeId.ToString() + "%TYPE";
			}
		}
		
		internal class RefObjectType:UserDefined
		{
			/// <summary>
			/// Only a single qualified identifier is accepted as the referenced object type.
			/// </summary>
			internal RefObjectType(QualifiedIdentifier.Single userDefinedTypeId):base(userDefinedTypeId)
			{
			}
			
			internal override bool equals(PlSqlDataType dataType)
			{
				if ((System.Object)dataType is PlSqlDataType.RefObjectType)
					return UserDefinedTypeId.equals(((PlSqlDataType.RefObjectType) dataType).UserDefinedTypeId);
				return false;
			}
			
			public  override System.String ToString()
			{
				return "REF " + UserDefinedTypeId.ToString();
			}
		}
		
		internal class RefCursorType:PlSqlDataType
		{
			internal override bool equals(PlSqlDataType dataType)
			{
				return (System.Object)dataType is PlSqlDataType.RefCursorType;
			}
			
			public  override System.String ToString()
			{
				return "REF CURSOR";
			}
		}
		
		internal class SignType:PlSqlDataType
		{
			internal override bool equals(PlSqlDataType dataType)
			{
				return (System.Object)dataType is PlSqlDataType.SignType;
			}
			
			public  override System.String ToString()
			{
				return "SIGNTYPE";
			}
		}
		
		internal class Positive:PlSqlDataType
		{
			internal override bool equals(PlSqlDataType dataType)
			{
				return (System.Object)dataType is PlSqlDataType.Positive;
			}
			
			public  override System.String ToString()
			{
				return "POSITIVE";
			}
		}
		
		internal class PositiveN:PlSqlDataType
		{
			internal override bool equals(PlSqlDataType dataType)
			{
				return (System.Object)dataType is PlSqlDataType.PositiveN;
			}
			
			public  override System.String ToString()
			{
				return "POSITIVEN";
			}
		}
		
		internal class PlsInteger:PlSqlDataType
		{
			internal override bool equals(PlSqlDataType dataType)
			{
				return (System.Object)dataType is PlSqlDataType.PlsInteger;
			}
			
			public  override System.String ToString()
			{
				return "PLSINTEGER";
			}
		}
		
		internal class Natural:PlSqlDataType
		{
			internal override bool equals(PlSqlDataType dataType)
			{
				return (System.Object)dataType is PlSqlDataType.Natural;
			}
			
			public  override System.String ToString()
			{
				return "NATURAL";
			}
		}
		
		internal class NaturalN:PlSqlDataType
		{
			internal override bool equals(PlSqlDataType dataType)
			{
				return (System.Object)dataType is PlSqlDataType.NaturalN;
			}
			
			public  override System.String ToString()
			{
				return "NATURALN";
			}
		}
		
		/// <summary>
		/// The text "BINARY" is what the base getINativeDataType hands to the resolver for this
		/// kind.
		/// </summary>
		internal class BinaryInteger:PlSqlDataType
		{
			internal override bool equals(PlSqlDataType dataType)
			{
				return (System.Object)dataType is PlSqlDataType.BinaryInteger;
			}
			
			public  override System.String ToString()
			{
				return "BINARY";
			}
		}
		
		internal class StringExplicitSized:PlSqlDataType
		{
			virtual internal LiteralNumber Size
			{
				get
				{
					return size_;
				}
				
			}
			private LiteralNumber size_;
			
			internal StringExplicitSized(LiteralNumber size)
			{
				size_ = size;
			}
			
			/// <summary>
			/// The size literal's image is parsed as an Int32, so an image that is not an integer
			/// throws FormatException. For example, an image of "30" resolves as "STRING" with
			/// length 30.
			/// </summary>
			internal override INativeDataType getINativeDataType(IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType("STRING", System.Int32.Parse(Size.getLiteralNumber().image));
			}
			
			internal override bool equals(PlSqlDataType dataType)
			{
				// Compares the size literals only, since the type name is fixed.
				if ((System.Object)dataType is PlSqlDataType.StringExplicitSized)
					return Size.equals(((PlSqlDataType.StringExplicitSized) dataType).Size);
				return false;
			}
			
			public  override System.String ToString()
			{
                return "STRING (" + Size.ToString() + ")";
			}
		}
		
		internal class xBoolean:PlSqlDataType
		{
			internal override bool equals(PlSqlDataType dataType)
			{
				return (System.Object)dataType is PlSqlDataType.xBoolean;
			}
			
			public  override System.String ToString()
			{
				return "BOOLEAN";
			}
		}
		
        /// <summary>
        /// The default resolution asks the resolver for the type's printed text.
        /// </summary>
        internal virtual INativeDataType getINativeDataType(IDatabase database)
		{
			return database.getDatabaseDataTypeResolver().createNativeDataType(ToString());
		}
		
		internal abstract bool equals(PlSqlDataType dataType);
        
		/// <summary>
		/// Asks the resolver for a type with an empty name, for declarations that have no usable
		/// type.
		/// </summary>
		internal static INativeDataType getDummyINativeDataType(IDatabase database)
		{
			return database.getDatabaseDataTypeResolver().createNativeDataType(""); // the dummy one does not have a name
		}
	}
}
