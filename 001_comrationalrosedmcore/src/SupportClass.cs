/*
 * Provides static helpers and nested classes that adapt .NET collections, arrays, streams,
 * reflection, ADO commands and Windows Forms enums to one shared set of calls. The collection
 * helpers return the value that was replaced or removed, and SafeArraySupport moves data between
 * typed arrays and untyped System.Array objects. Tokenizer splits text on a delimiter set.
 * DataStream and its subclass File extend FileStream, keeping a BinaryReader and BinaryWriter over
 * the same stream and aligning positions around each typed read or write. ADODBSupport keeps
 * command parameters in static fields, so CollectionToArray runs before a command executes and
 * ArrayToCollection runs after it. The date-format helpers store patterns per DateTimeFormatInfo
 * in a shared static table that FormatDateTime reads back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Has no instance members; everything is reached through static methods or nested types.
/// </summary>
public class SupportClass
{
	/// <summary>
	/// Reads the old value before overwriting it, so the caller gets what the key held before. On a
	/// Hashtable-backed dictionary a missing key reads as null and is then added, so null means
	/// either no earlier entry or a stored null.
	/// </summary>
	public static Object PutElement(System.Collections.IDictionary collection, System.Object key, System.Object newValue)
	{
		Object element = collection[key];
		collection[key] = newValue;
		return element;
	}

	/// <summary>
	/// Same read-then-write order as PutElement. Hashtable returns null for an absent key, so the
	/// returned value cannot tell an absent key from one that held null.
	/// </summary>
	public static Object PutElementInHashtable(Hashtable hashTable, Object key, Object newValue)
	{
		Object element = hashTable[key];
		hashTable[key] = newValue;
		return element;
	}

	/// <summary>
	/// The value is read before Remove because it is gone afterwards. Removing an absent key does
	/// nothing and the method returns null.
	/// </summary>
	public static Object HashtableRemove(Hashtable hashtable, Object key)
	{
		Object tempObject = hashtable[key];
		hashtable.Remove(key);
		return tempObject;
	}

	/// <summary>
	/// Returns the pushed element itself, so a push can be used inside an expression.
	/// </summary>
	public static Object StackPush(Stack stack, Object element)
	{
		stack.Push(element);
		return element;
	}

	public static Object StackPop(Stack stack)
	{
		// An empty stack throws InvalidOperationException.
		return stack.Pop();
	}

	/// <summary>
	/// An index below 0 or at or past Count throws ArgumentOutOfRangeException.
	/// </summary>
	public static Object VectorElementAt(ArrayList arrayList, int index)
	{
		return arrayList[index];
	}

	/// <summary>
	/// Returns its argument unchanged; the chosen overload fixes the type of the expression at the
	/// call site, here long.
	/// </summary>
	public static long Identity(long literal)
	{
		return literal;
	}

	public static ulong Identity(ulong literal)
	{
		return literal;
	}

	public static float Identity(float literal)
	{
		return literal;
	}

	public static double Identity(double literal)
	{
		return literal;
	}

	/// <summary>
	/// Each byte is cast in the default unchecked context, so 0–127 stay the same and 128–255 wrap:
	/// 200 becomes -56 (200 − 256). The output has the same length as the input.
	/// </summary>
	public static System.SByte[] ToSByteArray(System.Byte[] byteArray)
	{
		System.SByte[] sbyteArray = new System.SByte[byteArray.Length];
		for (int index = 0; index < byteArray.Length; index++)
			sbyteArray[index] = (System.SByte) byteArray[index];
		return sbyteArray;
	}

	/// <summary>
	/// Inverse of ToSByteArray: -56 becomes 200 and non-negative values are unchanged, so a round
	/// trip returns the original bytes.
	/// </summary>
	public static System.Byte[] ToByteArray(System.SByte[] sbyteArray)
	{
		System.Byte[] byteArray = new System.Byte[sbyteArray.Length];
		for (int index = 0; index < sbyteArray.Length; index++)
			byteArray[index] = (System.Byte) sbyteArray[index];
		return byteArray;
	}

	public static System.Byte[] ToByteArray(System.String sourceString)
	{
		System.Byte[] byteArray = new System.Byte[sourceString.Length];
		for (int index = 0; index < sourceString.Length; index++)
			byteArray[index] = (System.Byte) sourceString[index];
		return byteArray;
	}

	/// <summary>
	/// Each element is unboxed straight to byte, so it must be a boxed byte: a boxed int throws
	/// InvalidCastException and a null element throws NullReferenceException.
	/// </summary>
	public static System.Byte[] ToByteArray(System.Object[] tempObjectArray)
	{
		System.Byte[] byteArray = new System.Byte[tempObjectArray.Length];
		for (int index = 0; index < tempObjectArray.Length; index++)
			byteArray[index] = (System.Byte) tempObjectArray[index];
		return byteArray;
	}

	/// <summary>
	/// Reads into a scratch buffer as long as target, at the same offset start, then copies only
	/// the bytes actually read into target as signed bytes. Example: target length 10, start 2,
	/// count 5, with 3 bytes available gives bytesRead 3, fills target[2..4] and returns 3. start +
	/// count must fit within target.Length.
	/// </summary>
	public static System.Int32 ReadInput(System.IO.Stream sourceStream, ref System.SByte[] target, int start, int count)
	{
		// An empty target returns 0 before any read, which differs from the -1 used for end of
		// data.
		if (target.Length == 0)
			return 0;

		System.Byte[] receiver = new System.Byte[target.Length];
		int bytesRead = sourceStream.Read(receiver, start, count);

		// A read of zero bytes, at end of stream or when count is 0, is reported as -1.
		if (bytesRead == 0)
			return -1;

		for (int i = start; i < start + bytesRead; i++)
			target[i] = (System.SByte) receiver[i];

		return bytesRead;
	}

	/// <summary>
	/// Text-reader variant of ReadInput: chars are read at offset start and cast to signed bytes,
	/// so only code points 0–127 keep their value; the count returned is in chars.
	/// </summary>
	public static System.Int32 ReadInput(System.IO.TextReader sourceTextReader, ref System.SByte[] target, int start, int count)
	{
		if (target.Length == 0)
			return 0;

		System.Char[] charArray = new System.Char[target.Length];
		int bytesRead = sourceTextReader.Read(charArray, start, count);

		if (bytesRead == 0)
			return -1;

		for (int index = start; index < start + bytesRead; index++)
			target[index] = (System.SByte) charArray[index];

		return bytesRead;
	}

	/// <summary>
	/// Converts between strongly typed arrays and untyped System.Array values, either wholesale
	/// with Array.Copy or element by element with GetValue and SetValue.
	/// </summary>
	public class SafeArraySupport
	{
		public static void FromBooleanArray(System.Boolean[] boolArray, ref System.Array destinationArray) 
		{
			//Array.SetValue returns a warning by default in the Visual Studio.NET
			//but this could not work properly because it converts every 
			//array element to an Object.
			int elementsNumber = destinationArray.Length;
			// The element count is taken from the destination, so boolArray must be at least that
			// long or Array.Copy throws ArgumentException. The destination is filled in place; the
			// ref parameter is never reassigned.
			System.Array.Copy(boolArray,destinationArray,elementsNumber);		
		}// end FromBooleanArray()

		public static void FromByteArray(System.SByte[] byteArray, ref System.Array destinationArray) 
		{
			//Array.SetValue returns a warning by default in the Visual Studio.NET
			//but this could not work properly because it converts every 
			//array element to an Object.
			int elementsNumber = destinationArray.Length;
			// Array.Copy widens primitives, so an sbyte source can fill an int or double
			// destination, but a destination that cannot hold sbyte values, such as byte, throws
			// ArrayTypeMismatchException.
			System.Array.Copy(byteArray,destinationArray,elementsNumber);		
		}// end FromByteArray()

		public static void FromDoubleArray(double[] doubleArray, ref System.Array destinationArray) 
		{
			//Array.SetValue returns a warning by default in the Visual Studio.NET
			//but this could not work properly because it converts every 
			//array element to an Object.
			int elementsNumber = destinationArray.Length;
			// Same destination-length rule as FromBooleanArray; a double source fits only double
			// or object destinations, because double does not widen to another primitive.
			System.Array.Copy(doubleArray,destinationArray,elementsNumber);		
		}// end FromDoubleArray()

		public static void FromFloatArray(float[] floatArray, ref System.Array destinationArray) 
		{
			//Array.SetValue returns a warning by default in the Visual Studio.NET
			//but this could not work properly because it converts every 
			//array element to an Object.
			int elementsNumber = destinationArray.Length;
			// Count comes from destinationArray.Length; float widens only to double, so float and
			// double destinations both work.
			System.Array.Copy(floatArray,destinationArray,elementsNumber);		
		}// end FromFloatArray()

		public static void FromIntArray(int[] intArray, ref System.Array destinationArray) 
		{
			//Array.SetValue returns a warning by default in the Visual Studio.NET
			//but this could not work properly because it converts every 
			//array element to an Object.
			int elementsNumber = destinationArray.Length;
			// Copies destinationArray.Length ints; a long or double destination receives widened
			// values.
			System.Array.Copy(intArray,destinationArray,elementsNumber);		
		}// end FromIntArray()

		public static void FromShortArray(System.Int16[] shortArray, ref System.Array destinationArray) 
		{
			//Array.SetValue returns a warning by default in the Visual Studio.NET
			//but this could not work properly because it converts every 
			//array element to an Object.
			int elementsNumber = destinationArray.Length;
			// Copies destinationArray.Length shorts; they may widen into int, long, float or
			// double destinations.
			System.Array.Copy(shortArray,destinationArray,elementsNumber);		

		}// end FromShortArray()

		public static void FromStringArray(string[] stringArray, ref System.Array destinationArray) 
		{
			//Array.SetValue returns a warning by default in the Visual Studio.NET
			//but this could not work properly because it converts every 
			//array element to an Object.
			int elementsNumber = destinationArray.Length;
			// Strings are references, so the destination must be a string or object array;
			// elements are copied as references, not cloned.
			System.Array.Copy(stringArray,destinationArray,elementsNumber);		
		}// end FromStringArray()

		public static void FromVariantArray(object[] objectArray, ref System.Array destinationArray) 
		{
			//Array.SetValue returns a warning by default in the Visual Studio.NET
			//but this could not work properly because it converts every 
			//array element to an Object.
			int elementsNumber = destinationArray.Length;
			// With an object[] source and a value-type destination, Array.Copy unboxes each
			// element and throws InvalidCastException on the first one of the wrong type.
			System.Array.Copy(objectArray,destinationArray,elementsNumber);		
		}// end FromVariantArray()
		
		public static void FromCharArray(System.Char[] shortArray, ref System.Array destinationArray) 
		{
			//Array.SetValue returns a warning by default in the Visual Studio.NET
			//but this could not work properly because it converts every 
			//array element to an Object.
			int elementsNumber = destinationArray.Length;
			// Same destination-length rule; char can widen into ushort, int and larger numeric
			// destinations.
			System.Array.Copy(shortArray,destinationArray,elementsNumber);		
		}// end FromCharArray()

		public static System.Char[] ToCharArray(System.Array sourceArray) 
		{
			// Allocates an array of the source length and lets Array.Copy convert; a source of
			// boxed chars in an object[] is unboxed element by element, and incompatible types
			// throw.
			int arrayLength = sourceArray.Length;
			System.Char[] toReturn = new System.Char[arrayLength];
			System.Array.Copy(sourceArray,toReturn,arrayLength);

			return toReturn;
		} // end ToCharArray()
		
		public static bool[] ToBooleanArray(System.Array sourceArray) 
		{
			// Same pattern as ToCharArray: the result always has sourceArray.Length elements.
			int arrayLength = sourceArray.Length;
			bool[] toReturn = new bool[arrayLength];
			System.Array.Copy(sourceArray,toReturn,arrayLength);

			return toReturn;
		} // end ToBooleanArray()
		
		public static System.SByte[] ToByteArray(System.Array sourceArray) 
		{
			// Returns sbyte values; a byte[] source is not widenable to sbyte, so Array.Copy
			// rejects it.
			int arrayLength = sourceArray.Length;
			System.SByte[] toReturn = new System.SByte[arrayLength];
			System.Array.Copy(sourceArray,toReturn,arrayLength);

			return toReturn;
		} // end ToByteArray()
		
		public static System.Double[] ToDoubleArray(System.Array sourceArray) 
		{
			// Any source whose primitive type widens to double, such as int or float, is accepted.
			int arrayLength = sourceArray.Length;
			System.Double[] toReturn = new System.Double[arrayLength];
			System.Array.Copy(sourceArray,toReturn,arrayLength);

			return toReturn;
		} // end ToDoubleArray()
		
		public static float[] ToFloatArray(System.Array sourceArray) 
		{
			// Int and short sources widen into float; a double source is rejected.
			int arrayLength = sourceArray.Length;
			System.Single[] toReturn = new System.Single[arrayLength];
			System.Array.Copy(sourceArray,toReturn,arrayLength);

			return toReturn;
		} // end ToFloatArray()

		public static int[] ToIntArray(System.Array sourceArray) 
		{
			// Byte, sbyte, short and char sources widen into int.
			int arrayLength = sourceArray.Length;
			System.Int32[] toReturn = new System.Int32[arrayLength];
			System.Array.Copy(sourceArray,toReturn,arrayLength);

			return toReturn;
		} // end ToIntArray()

		public static System.Int16[] ToShortArray(System.Array sourceArray) 
		{
			// Byte and sbyte sources widen into short.
			int arrayLength = sourceArray.Length;
			System.Int16[] toReturn = new System.Int16[arrayLength];
			System.Array.Copy(sourceArray,toReturn,arrayLength);

			return toReturn;
		} // end ToShortArray()

		public static System.String[] ToStringArray(System.Array sourceArray) 
		{
			// The source must hold strings or string-typed object elements, or Array.Copy throws.
			int arrayLength = sourceArray.Length;
			System.String[] toReturn = new System.String[arrayLength];
			System.Array.Copy(sourceArray,toReturn,arrayLength);

			return toReturn;
		} // end ToStringArray()

		public static System.Object[] ToVariantArray(System.Array sourceArray) 
		{
			// Value-type elements are boxed into the object array, one box per element.
			int arrayLength = sourceArray.Length;
			System.Object[] toReturn = new System.Object[arrayLength];
			System.Array.Copy(sourceArray,toReturn,arrayLength);

			return toReturn;
		} // end ToVariantArray()

		/// <summary>
		/// Copies elementsNumber values starting at sourceFirstIndex into targetArray starting at
		/// targetFirstIndex. Example: sourceFirstIndex 2, elementsNumber 3, targetFirstIndex 0
		/// copies source[2], [3], [4] into target[0], [1], [2]. GetValue boxes and the cast
		/// unboxes, so source elements must be exactly bool.
		/// </summary>
		public static void GetBooleans(System.Array sourceArray, int sourceFirstIndex, int elementsNumber, ref System.Boolean[] targetArray, int targetFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray[targetIndex] = (bool)sourceArray.GetValue(sourceIndex);
			}		
		} // end GetBooleans()

		/// <summary>
		/// The unboxing cast needs boxed sbyte; a byte[] source throws InvalidCastException on the
		/// first element.
		/// </summary>
		public static void GetBytes(System.Array sourceArray, int sourceFirstIndex, int elementsNumber, ref System.SByte[] targetArray, int targetFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray[targetIndex] = (System.SByte)sourceArray.GetValue(sourceIndex);
			}		
		} // end GetBytes()

		/// <summary>
		/// Unboxes each element to char; other element types throw InvalidCastException.
		/// </summary>
		public static void GetChars(System.Array sourceArray, int sourceFirstIndex, int elementsNumber, ref System.Char[] targetArray, int targetFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray[targetIndex] = (System.Char)sourceArray.GetValue(sourceIndex);
			}		
		} // end GetChars()

		/// <summary>
		/// Unboxing needs exact doubles; a float source throws even though float fits in double.
		/// </summary>
		public static void GetDoubles(System.Array sourceArray, int sourceFirstIndex, int elementsNumber, ref System.Double[] targetArray, int targetFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray[targetIndex] = (double)sourceArray.GetValue(sourceIndex);
			}		
		} // end GetDoubles()

		/// <summary>
		/// Each element must be a boxed float exactly.
		/// </summary>
		public static void GetFloats(System.Array sourceArray, int sourceFirstIndex, int elementsNumber, ref System.Single[] targetArray, int targetFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray[targetIndex] = (System.Single)sourceArray.GetValue(sourceIndex);
			}		
		} // end GetFloats()

		/// <summary>
		/// Each element must be a boxed int exactly; short or long sources throw.
		/// </summary>
		public static void GetInts(System.Array sourceArray, int sourceFirstIndex, int elementsNumber, ref System.Int32[] targetArray, int targetFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray[targetIndex] = (System.Int32)sourceArray.GetValue(sourceIndex);
			}		
		} // end GetInts()

		/// <summary>
		/// A reference cast, so null elements pass through and non-string elements throw
		/// InvalidCastException.
		/// </summary>
		public static void GetStrings(System.Array sourceArray, int sourceFirstIndex, int elementsNumber, ref System.String[] targetArray, int targetFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray[targetIndex] = (System.String)sourceArray.GetValue(sourceIndex);
			}		
		} // end GetStrings()

		/// <summary>
		/// No cast, so any element type is accepted; value types arrive boxed.
		/// </summary>
		public static void GetVariants(System.Array sourceArray, int sourceFirstIndex, int elementsNumber, ref System.Object[] targetArray, int targetFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray[targetIndex] = sourceArray.GetValue(sourceIndex);
			}		
		} // end GetVariants()

		/// <summary>
		/// Each element must be a boxed short exactly.
		/// </summary>
		public static void GetShorts(System.Array sourceArray, int sourceFirstIndex, int elementsNumber, ref System.Int16[] targetArray, int targetFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray[targetIndex] = (System.Int16)sourceArray.GetValue(sourceIndex);
			}		
		} // end GetShorts()

		/// <summary>
		/// Writes each element through SetValue, which boxes it and accepts widening into the
		/// target's element type; an incompatible target throws InvalidCastException. Index
		/// arithmetic matches GetBooleans.
		/// </summary>
		public static void SetBooleans(ref System.Array targetArray, int targetFirstIndex, int elementsNumber, System.Boolean[] sourceArray, int sourceFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray.SetValue(sourceArray[sourceIndex],targetIndex);
			}		
		} // end SetBooleans()

		/// <summary>
		/// An sbyte can be stored into int, long, float or double targets via SetValue widening.
		/// </summary>
		public static void SetBytes(ref System.Array targetArray, int targetFirstIndex, int elementsNumber, System.SByte[] sourceArray, int sourceFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray.SetValue(sourceArray[sourceIndex],targetIndex);
			}		
		} // end SetBytes()

		/// <summary>
		/// Char values widen into ushort, int and larger targets.
		/// </summary>
		public static void SetChars(ref System.Array targetArray, int targetFirstIndex, int elementsNumber, System.Char[] sourceArray, int sourceFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray.SetValue(sourceArray[sourceIndex],targetIndex);
			}		
		} // end SetChars()

		/// <summary>
		/// Doubles fit only double or object targets.
		/// </summary>
		public static void SetDoubles(ref System.Array targetArray, int targetFirstIndex, int elementsNumber, System.Double[] sourceArray, int sourceFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray.SetValue(sourceArray[sourceIndex],targetIndex);
			}		
		} // end SetDoubles()

		/// <summary>
		/// Floats fit float, double or object targets.
		/// </summary>
		public static void SetFloats(ref System.Array targetArray, int targetFirstIndex, int elementsNumber, System.Single[] sourceArray, int sourceFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray.SetValue(sourceArray[sourceIndex],targetIndex);
			}		
		} // end SetFloats()

		/// <summary>
		/// Ints widen into long, float or double targets.
		/// </summary>
		public static void SetInts(ref System.Array targetArray, int targetFirstIndex, int elementsNumber, System.Int32[] sourceArray, int sourceFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray.SetValue(sourceArray[sourceIndex],targetIndex);
			}		
		} // end SetInts()

		/// <summary>
		/// Strings go into string or object targets by reference.
		/// </summary>
		public static void SetStrings(ref System.Array targetArray, int targetFirstIndex, int elementsNumber, System.String[] sourceArray, int sourceFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray.SetValue(sourceArray[sourceIndex],targetIndex);
			}		
		} // end SetStrings()

		/// <summary>
		/// Each object must be assignable to the target element type.
		/// </summary>
		public static void SetVariants(ref System.Array targetArray, int targetFirstIndex, int elementsNumber, System.Object[] sourceArray, int sourceFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray.SetValue(sourceArray[sourceIndex],targetIndex);
			}		
		} // end SetVariants()

		/// <summary>
		/// Shorts widen into int, long, float or double targets.
		/// </summary>
		public static void SetShorts(ref System.Array targetArray, int targetFirstIndex, int elementsNumber, System.Int16[] sourceArray, int sourceFirstIndex) 
		{
			int sourceIndex;
			int targetIndex;
			for (int i=0; i < elementsNumber; i++)
			{
				sourceIndex = sourceFirstIndex+i;
				targetIndex = targetFirstIndex+i;
				targetArray.SetValue(sourceArray[sourceIndex],targetIndex);
			}		
		} // end SetShorts()		

		/// <summary>
		/// Maps a VarEnum code to the .NET type used for it: VT_I4 gives Int32, VT_BSTR gives
		/// String. VT_EMPTY yields null rather than a type, and any code not listed, including
		/// VT_BYREF, throws a plain Exception. ObjectToVT_Type goes the other way and can produce
		/// VT_BYREF, which this method rejects.
		/// </summary>
		public static System.Type VT_TypeToType(System.Runtime.InteropServices.VarEnum VT_Type)
		{
			if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_ARRAY)
				return typeof(System.Array);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_BOOL)
				return typeof(System.Boolean);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_EMPTY)
				return null;
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_NULL)
				return typeof(System.DBNull);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_I2)
				return typeof(System.Int16);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_DATE)
				return typeof(System.DateTime);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_I1)
				return typeof(System.SByte);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_R8)
				return typeof(System.Double);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_R4)
				return typeof(System.Single);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_I4)
				return typeof(System.Int32);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_STORED_OBJECT)
				return typeof(System.Object);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_BSTR)
				return typeof(System.String);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_ERROR)
				return typeof(System.Reflection.Missing);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_DISPATCH)
				return typeof(System.Runtime.InteropServices.DispatchWrapper);
			else if (VT_Type == System.Runtime.InteropServices.VarEnum.VT_CY)
				return typeof(System.Runtime.InteropServices.CurrencyWrapper);
			else throw new System.Exception("UnmanagedType not supported");				
		} // end VT_TypeToType()

	} // end SafeArraySupport

	/// <summary>
	/// Holds the not-yet-consumed text in source and its tokens in elements; every char of
	/// delimiters is a separator, and empty pieces between adjacent separators are dropped.
	/// </summary>
	public class Tokenizer
	{ 
		private ArrayList elements; 
		private string source; 
		/// <summary>
		/// Default separators are space, tab, newline and carriage return.
		/// </summary>
		private string delimiters = " \t\n\r";

		/// <summary>
		/// Example: "a  b\n" splits into "a", "", "b", ""; RemoveEmptyStrings leaves "a" and "b",
		/// so Count is 2.
		/// </summary>
		public Tokenizer(string source)
		{
			elements = new ArrayList();
			elements.AddRange(source.Split(this.delimiters.ToCharArray()));
			RemoveEmptyStrings();
			this.source = source;
		}

		/// <summary>
		/// The custom set is stored before splitting so it governs this split and later NextToken
		/// calls; ",;" splits on either comma or semicolon.
		/// </summary>
		public Tokenizer(string source, string delimiters)
		{
			elements = new ArrayList();
			this.delimiters = delimiters;
			elements.AddRange(source.Split(this.delimiters.ToCharArray()));
			RemoveEmptyStrings();
			this.source = source;
		}

		/// <summary>
		/// Reflects elements, which NextToken rebuilds from the remaining text, so after each
		/// NextToken it is the number of tokens still left.
		/// </summary>
		public int Count
		{
			get
			{
				return elements.Count;
			}
		}

		/// <summary>
		/// True while any token remains; a source made only of delimiters gives false at once.
		/// </summary>
		public bool HasMoreTokens()
		{
			return elements.Count > 0;
		}

		/// <summary>
		/// Re-splits the remaining text on every call so a delimiter change applies to the rest,
		/// takes the first token, and cuts it from source. Example with "a b c": token "a", source
		/// becomes " b c" and then "b c" after trimming, and elements holds "b" and "c". An empty
		/// source throws ArgumentOutOfRangeException, and a source of only delimiters throws the
		/// same from elements[0].
		/// </summary>
		public string NextToken()
		{
			if (source == "")
				throw new System.ArgumentOutOfRangeException();
			else 
			{
				elements = new ArrayList();
				elements.AddRange(source.Split(delimiters.ToCharArray()));
				RemoveEmptyStrings();

				string result = (string) elements[0]; 
				elements.RemoveAt(0); 
				// Everything before the first token is delimiters, which contain no token chars,
				// so IndexOf finds this token's own position.
				source = source.Remove(source.IndexOf(result), result.Length);
				// Trimming leading delimiters keeps source starting at the next token, which the
				// source == "" check relies on to detect exhaustion.
				source = source.TrimStart(delimiters.ToCharArray());
				return result; 
			}
		}

		/// <summary>
		/// The new delimiter set persists for later NextToken and Count calls, not only this one.
		/// </summary>
		public string NextToken(string delimiters)
		{
			this.delimiters = delimiters;
			return NextToken();
		}

		/// <summary>
		/// After a RemoveAt the next element shifts into the same slot, so index is stepped back to
		/// recheck it; ["a", "", "", "b"] would otherwise keep one empty string.
		/// </summary>
		private void RemoveEmptyStrings()
		{
			for (int index=0; index < elements.Count; index++ )
				if ((string) elements[index] == "")
				{
					elements.RemoveAt(index);
					index--;
				}
		}
	} // end Tokenizer

	/// <summary>
	/// Looks through the type's public constructors for one with no parameters and invokes it. A
	/// type with no public constructors throws UnauthorizedAccessException, and one whose
	/// constructors all take parameters throws MethodAccessException. An exception inside the
	/// constructor surfaces wrapped in TargetInvocationException, as ConstructorInfo.Invoke does.
	/// </summary>
	public static Object CreateNewInstance(System.Type classType)
	{
		Object instance = null;
		System.Type[] parameterTypes;
		System.Reflection.ConstructorInfo[] constructors;
		int count;
		System.Reflection.ParameterInfo[] parameters;

		parameterTypes = new System.Type[0];
		constructors = null;
		
		constructors = classType.GetConstructors();
		if(constructors.Length == 0)
			throw new UnauthorizedAccessException();
		else
			for(count=0;count < constructors.Length;count++)
			{
				parameters = constructors[count].GetParameters();
				if(parameters.Length==0)
				{
					parameterTypes = new Type[0];
					// Fetches the parameterless constructor again by signature; it is the same one
					// found in the loop.
					System.Reflection.ConstructorInfo c = classType.GetConstructor(parameterTypes);
					Object[] consTructorParams = new Object[0];
					instance = c.Invoke(consTructorParams);
					break;
				}
				else if(count == constructors.Length - 1)
					throw new System.MethodAccessException();
			}
				
		return instance;
	}

	/// <summary>
	/// ArrayList.Remove returns nothing, so Contains is checked first to report presence. Both use
	/// Equals, and only the first matching element is removed.
	/// </summary>
	public static bool VectorRemoveElement(System.Collections.ArrayList arrayList, System.Object element)
	{
		bool result = arrayList.Contains(element);
		arrayList.Remove(element);
		return result;
	}

	public static System.Char[] ToCharArray(System.SByte[] sByteArray)
	{
		System.Char[] byteArray = new System.Char[sByteArray.Length];
		ToByteArray(sByteArray).CopyTo(byteArray,0);
		return byteArray;
	}

	/// <summary>
	/// Each byte widens to the char with the same code: 65 becomes 'A'. Lengths match.
	/// </summary>
	public static System.Char[] ToCharArray(System.Byte[] byteArray)
	{
		System.Char[] charArray = new System.Char[byteArray.Length];
		byteArray.CopyTo(charArray, 0);
		return charArray;
	}

	public static System.Object VectorLastElement(System.Collections.ArrayList arrayList)
	{
		// An empty list reads index -1 and throws ArgumentOutOfRangeException.
		return arrayList[arrayList.Count - 1];
	}

	public static System.Object VectorLastElement(System.Collections.Stack stack)
	{
		// Stack.ToArray lists elements in pop order, so index 0 is the top, the most recently
		// pushed element, as Peek would return. An empty stack throws IndexOutOfRangeException.
		return stack.ToArray()[0];
	}

	public static void WriteOutput(System.IO.FileStream FileStreamWrite, System.SByte[] Source)
	{
		// The signed bytes are turned back into raw bytes and the whole array is written at the
		// stream's current position.
		FileStreamWrite.Write(ToByteArray(Source), 0, Source.Length);
	}

	public static long FileLength(System.IO.FileInfo file)
	{
		// A path naming a directory reports length 0 instead of reading FileInfo.Length, which
		// throws for a path that is not a file.
		if (System.IO.Directory.Exists(file.FullName))
			return 0;
		else
			return file.Length;
	} //end FileLength()

	public static void WriteStackTrace(System.Exception throwable, System.IO.TextWriter stream)
	{
		// Writes only the stack trace, without the exception type or message, and flushes so the
		// text reaches the writer's target right away.
		stream.Write(throwable.StackTrace);
		stream.Flush();
	}

	public static System.Windows.Forms.FormBorderStyle MapFormBorder(int border)
	{
		// Codes 0 to 6 select a border style; 4 gives Sizable and 5 gives FixedToolWindow. Any
		// other value keeps this initial None.
		System.Windows.Forms.FormBorderStyle style = System.Windows.Forms.FormBorderStyle.None;

		switch (border)
		{
			case 2:
				style = System.Windows.Forms.FormBorderStyle.Fixed3D;
				break;
			case 1:
				style = System.Windows.Forms.FormBorderStyle.FixedSingle;
				break;
			case 0:
				style = System.Windows.Forms.FormBorderStyle.None;
				break;
			case 3:
				style = System.Windows.Forms.FormBorderStyle.FixedDialog;
				break;
			case 5:
				style = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
				break;
			case 4:
				style = System.Windows.Forms.FormBorderStyle.Sizable;
				break;
			case 6:
				style = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
				break;
		}
		return style;
	}

	public static System.Globalization.DateTimeFormatInfo GetDateTimeFormatInstance(int dateStyle, int timeStyle, System.Globalization.CultureInfo culture)
	{
		// The DateTimeFormatInfo itself is not changed; the chosen patterns are recorded in the
		// shared DateTimeFormatManager table under this format object, which FormatDateTime reads
		// back. A style of -1 stores an empty pattern, and values outside -1 to 3 leave that half
		// as previously stored, or at its default.
		System.Globalization.DateTimeFormatInfo format = culture.DateTimeFormat;

		switch (timeStyle)
		{
			case -1:
				DateTimeFormatManager.manager.SetTimeFormatPattern(format, "");
				break;
			case 0:
				DateTimeFormatManager.manager.SetTimeFormatPattern(format, "h:mm:ss 'o clock' tt zzz");
				break;
			case 1:
				DateTimeFormatManager.manager.SetTimeFormatPattern(format, "h:mm:ss tt zzz");
				break;
			case 2:
				DateTimeFormatManager.manager.SetTimeFormatPattern(format, "h:mm:ss tt");
				break;
			case 3:
				DateTimeFormatManager.manager.SetTimeFormatPattern(format, "h:mm tt");
				break;
		}

		switch (dateStyle)
		{
			case -1:
				DateTimeFormatManager.manager.SetDateFormatPattern(format, "");
				break;
			case 0:
				DateTimeFormatManager.manager.SetDateFormatPattern(format, "dddd, MMMM dd%, yyy");
				break;
			case 1:
				DateTimeFormatManager.manager.SetDateFormatPattern(format, "MMMM dd%, yyy");
				break;
			case 2:
				DateTimeFormatManager.manager.SetDateFormatPattern(format, "d-MMM-yy");
				break;
			case 3:
				DateTimeFormatManager.manager.SetDateFormatPattern(format, "M/dd/yy");
				break;
		}

		return format;
	}

	public static string FormatDateTime(System.Globalization.DateTimeFormatInfo format, System.DateTime date)
	{
		// Falls back to "h:mm:ss tt" and "d-MMM-yy" when the format was never registered.
		string timePattern = DateTimeFormatManager.manager.GetTimeFormatPattern(format);
		string datePattern = DateTimeFormatManager.manager.GetDateFormatPattern(format);
		// Date and time patterns are joined by one space, so a style of -1 leaves a stray space:
		// dateStyle -1 with timeStyle 3 gives the pattern " h:mm tt".
		return date.ToString(datePattern + " " + timePattern, format);
	}

	public static System.Object SetPropertyAsVirtual(System.Object tempObject, System.String propertyName, System.Object newValue)
	{
		// Looks the property up by name on the runtime type, so a property declared on a subclass
		// is found. An unknown name leaves property null and SetValue then throws
		// NullReferenceException.
		System.Type type = tempObject.GetType();
		System.Reflection.PropertyInfo property = type.GetProperty(propertyName);
		// The setter runs outside the try, so a setter failure propagates still wrapped in
		// TargetInvocationException.
		property.SetValue(tempObject, newValue, null);
		try
		{
			// Returns the value the property reports after the set, which can differ from newValue
			// if the setter adjusts it.
			return property.GetValue(tempObject, null);
		}
		catch (System.Exception exception)
		{
			// Reflection wraps getter failures in TargetInvocationException; rethrowing
			// InnerException hands the caller the getter's own exception.
			throw exception.InnerException;
		}
	}

	public static System.Object InvokeMethodAsVirtual(System.Object tempObject, System.String method, System.Object[] parameters)
	{
		System.Type type = tempObject.GetType();
		// The method signature is built from the runtime types of the arguments: { 5, "x" } gives
		// { Int32, String }. A null argument makes GetType throw NullReferenceException before any
		// lookup.
		System.Type[] parameterTypes = new System.Type[parameters.Length];
		int index;
		for (index = 0; index < parameters.Length; index++)
			parameterTypes[index] = parameters[index].GetType();
		System.Reflection.MethodInfo methodInfo = type.GetMethod(method, parameterTypes);
		try
		{
			return methodInfo.Invoke(tempObject, parameters);
		}
		catch (System.Exception exception)
		{
			// Unwraps the TargetInvocationException that MethodInfo.Invoke raises so the called
			// method's own exception reaches the caller.
			throw exception.InnerException;
		}
	}

	/// <summary>
	/// Methods and Classes related to ADODB support
	/// </summary>
	public class ADODBSupport
	{
		//Global variables
		private static object nullOutObject = 0;
		/// <summary>
		/// Snapshot of the last command's parameters taken by CollectionToArray. Like nullRefObject
		/// and nullOutObject it is static, so it holds whatever the most recent call left.
		/// </summary>
		private static object[] tempNullRefObject;
		/// <summary>
		/// Passed by ref as the Parameters argument of Execute: the parameter snapshot, or "" when
		/// the command had none.
		/// </summary>
		private static object nullRefObject;
		
		/// <summary> 
		/// This function updates the current record of the recordset passed
		/// through the parameter with all of its field names and values,
		/// unless a delete has just been flagged.
		/// </summary> 
		public static void RstUpdate(ref ADODB.RecordsetClass recordset)
		{			
			// deleteFlag is static; when nonzero this call writes nothing and resets the flag to
			// 0, so one flagged delete suppresses exactly one update.
			if(deleteFlag == 0)
			{
				// Collects every field's name and current value in field order and passes both
				// arrays to Update, which writes each field's present value back.
				Object[] namesArray = new Object[recordset.Fields.Count];
				Object[] valuesArray = new Object[recordset.Fields.Count];
				
				for(int countNames=0;countNames<recordset.Fields.Count;countNames++)
				{
					Object field = (String) recordset.Fields[countNames].Name;
					namesArray[countNames]= field;
					field = (Object) recordset.Fields[countNames].Value;
					valuesArray[countNames]= field;
				}
				recordset.Update(namesArray, valuesArray);
			}
			else
				deleteFlag = 0;
		} // end RstUpdate()

		/// <summary>  
		/// This function updates the table values from the database using 
		/// the recordset passed through the parameter.
		/// The names of the fields to be updated are passed as a parameter
		/// </summary> 
		public static void RstUpdate(ref ADODB.RecordsetClass recordset, object[] namesArray)
		{
			// Update receives the caller's names with a value array holding every field in field
			// order, so namesArray must line up with fields 0 to Count − 1.
			Object[] valuesArray = new Object[recordset.Fields.Count];

			for(int countNames=0;countNames<recordset.Fields.Count;countNames++)
			{
				Object field = (Object) recordset.Fields[countNames].Value;
				valuesArray[countNames]= field;
			}
			recordset.Update(namesArray, valuesArray);
		} // end RstUpdate()


		/// <summary>  
		/// This function executes the command passed through the parameter
		/// and returns the resulting recordset
		/// </summary> 
		public static ADODB.RecordsetClass CmdExecute(ADODB.Command command)
		{
			ADODB.RecordsetClass recordset = null;
			try 
			{
				// Snapshots the parameters into nullRefObject before Execute. ArrayToCollection
				// then runs after success and also in the catch, so the command ends with an empty
				// Parameters collection either way.
				CollectionToArray(command.Parameters);
				// The records-affected count goes into the static nullOutObject and is not
				// returned here.
				recordset = (ADODB.RecordsetClass)command.Execute(out nullOutObject, ref nullRefObject, (int)ADODB.CommandTypeEnum.adCmdUnspecified);
				ArrayToCollection(command.Parameters);
			}
			catch (System.Runtime.InteropServices.COMException dbException)
			{
				ArrayToCollection(command.Parameters);
				// Only COMException triggers the cleanup; other exception types leave the
				// parameter collection as it was.
				throw dbException;
			}			
			return recordset;
		}// end CmdExecute()

			
		/// <summary>  
		/// This function executes the command passed through the parameter
		/// and returns the resulting recordset
		/// </summary>
		public static ADODB.RecordsetClass CmdExecute(ADODB.Command command, ref object parameters, int options)
 		{
			// The caller supplies the parameters and options; the records-affected count lands in
			// the static nullOutObject and is discarded.
			return (ADODB.RecordsetClass)command.Execute(out nullOutObject, ref parameters, options); 			
		}// end CmdExecute()


		/// <summary>  
		/// This function executes the command passed through the parameter
		/// and returns the resulting recordset
		/// </summary>
		public static ADODB.RecordsetClass CmdExecute(ADODB.Command command, ref object parameters)
 		{
			// Defaults the options to adCmdUnspecified.
			return CmdExecute(command, ref parameters, (int)ADODB.CommandTypeEnum.adCmdUnspecified);
		}


		/// <summary>  
		/// This function executes the query passed through the parameter in order
		/// to get the number of rows affected by the query
		/// </summary>
		public static int CmdExecuteUpdate(ADODB.Command command, ref object parameters, int options)
 		{
			object recordsAffected = 0;
			// The count of affected rows comes back through Execute's out argument; any recordset
			// Execute returns is discarded.
			command.Execute(out recordsAffected, ref parameters,options);
			return (int)recordsAffected;
		}

		/// <summary>  
		/// This function executes the query passed through the parameter in order
		/// to get the number of rows affected by the query
		/// </summary>
		public static int CmdExecuteUpdate(ADODB.Command command, ref object parameters)
 		{
			object recordsAffected = 0;
			// adExecuteNoRecords asks ADO not to build a recordset, since only the affected-row
			// count is wanted.
			command.Execute(out recordsAffected, ref parameters,(int)ADODB.ExecuteOptionEnum.adExecuteNoRecords);
			return (int)recordsAffected;
		}


		/// <summary>  
		/// This function executes the query passed through the parameter in order
		/// to get the number of rows affected by the query
		/// </summary>
		public static int CmdExecuteUpdate(ADODB.Command command)
		{
			ADODB.RecordsetClass recordset=null;
			long recordsAffected = 0;
			// Seeds the static out field with a boxed long 0 before Execute overwrites it with the
			// affected-row count.
			nullOutObject = recordsAffected;
			try 
			{
				CollectionToArray(command.Parameters);
				recordset = (ADODB.RecordsetClass)command.Execute(out nullOutObject, ref nullRefObject ,(int)ADODB.CommandTypeEnum.adCmdUnspecified);
				ArrayToCollection(command.Parameters);
			}
			catch (System.Runtime.InteropServices.COMException dbException)
			{
				ArrayToCollection(command.Parameters);
				throw dbException;
			}
			// Reads the count from the shared field after the parameter cleanup has run.
			return (int)nullOutObject;
		}
		
		/// <summary>
		/// Deletes index 0 until the collection is empty, so every parameter is removed from the
		/// command after execution.
		/// </summary>
		private static void ArrayToCollection(ADODB.Parameters collection)
		{
			int index;
			while (collection.Count > 0)
			{
				collection.Delete(0);
			}

			if (tempNullRefObject != null)
				for (index = 0 ; index < tempNullRefObject.Length ; index++)
				{
					ADODB.Parameter tempParameter = (ADODB.Parameter)tempNullRefObject[index];
				}
		}

		/// <summary>
		/// Copies each Parameter into a new array stored in both statics. An empty collection sets
		/// nullRefObject to "" and leaves tempNullRefObject holding the previous snapshot.
		/// </summary>
		private static void CollectionToArray(ADODB.Parameters collection)
		{
			if (collection.Count > 0)
			{
				tempNullRefObject = new Object[collection.Count];
				for(int index=0 ; index< collection.Count ; index ++)
					tempNullRefObject[index] = collection[index];
				nullRefObject = tempNullRefObject;
			}
			else
				nullRefObject = "";
		}

		/// <summary>
		/// Creates a new command with only its text set; no connection is attached, and it is
		/// returned typed as object.
		/// </summary>
		public static object SetSource(string queryString)
		{
      ADODB.Command command = new ADODB.CommandClass();
			command.CommandText = queryString;
			return (object)(command);
		}

		/// <summary>
		/// Public and static: when nonzero, the next RstUpdate(ref recordset) skips its write and
		/// resets this to 0.
		/// </summary>
		public static int deleteFlag = 0;

	} // end ADODBSupport


	/// <summary>
	/// A Stream class modeled after the DataInputStream and DataOutputStream of Java.
	/// Instead of primitive Java types it works with the C# primitives.
	/// </summary>
	public class DataStream : FileStream
	{ 
		#region Constructors
		/// <summary>
		/// Each constructor opens the file through FileStream first and then calls setInternalVars,
		/// so the reader and writer wrap an already open stream.
		/// </summary>
		public DataStream(string path, FileMode mode) : base(path, mode)
		{
			setInternalVars();
		}
		/// <summary>
		/// The integers are cast straight to FileMode, FileAccess and FileShare, so callers pass
		/// the enums' numeric values.
		/// </summary>
		public DataStream(string path, int mode, int access, int share) : base(path, (FileMode)mode, (FileAccess)access, (FileShare)share)
		{
			setInternalVars();
		}
		/// <summary>
		/// Same enum casts, with FileStream's default sharing.
		/// </summary>
		public DataStream(string path, int mode, int access) : base(path, (FileMode)mode, (FileAccess)access)
		{
			setInternalVars();
		}
		/// <summary>
		/// Only the mode is given; FileStream picks the access from it.
		/// </summary>
		public DataStream(string path, int mode) : base(path, (FileMode)mode)
		{
			setInternalVars();
		}
		/// <summary>
		/// Wraps an existing OS handle given as an int, opened for reading and writing; arg2 is
		/// FileStream's ownsHandle flag.
		/// </summary>
		public DataStream(int arg, bool arg2) : base((IntPtr)arg, FileAccess.ReadWrite, arg2)
		{
			setInternalVars();
		}
		/// <summary>
		/// Wraps an existing handle for reading and writing; FileStream owns the handle in this
		/// overload.
		/// </summary>
		public DataStream(int arg) : base((IntPtr)arg, FileAccess.ReadWrite)
		{
			setInternalVars();
		}

		/// <summary>
		/// Creates a reader or writer only for the directions this stream supports; the other field
		/// stays null, which is why every typed method checks CanRead or CanWrite before touching
		/// them. Both wrap this same stream.
		/// </summary>
		private void setInternalVars()
		{
			if(this.CanRead)
				myBinaryReader = new BinaryReader(this);
			if(this.CanWrite)
				myBinaryWriter = new BinaryWriter(this);
		}
		#endregion

		public Stream BaseStream
		{
			get
			{
				// Returns the DataStream itself, since it is the stream.
				return this;
			}
		}

		/// <summary>
		/// Throws EndOfStreamException; like ReadError, SeekError, UTFError and WriteError it only
		/// raises an exception.
		/// </summary>
		protected static void eofError()
		{
			throw new EndOfStreamException("Unexpected End Of File");
		}

		#region File operations
		/// <summary>
		/// Reads four bytes as a little-endian Int32, not a single byte: bytes 01 00 00 00 give 1.
		/// Returns 0 when the stream cannot be read.
		/// </summary>
		public int Read()
		{
			int retVal = 0;
			if(this.CanRead)
			{
				// The reader's BaseStream is this same stream, so this assignment and the one
				// after the read copy Position onto itself; the reader itself advances Position by
				// the bytes it consumes.
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = myBinaryReader.ReadInt32();
				this.Position = myBinaryReader.BaseStream.Position;	
			}
			return retVal;
		}

		/// <summary>
		/// At end of file BinaryReader.ReadBytes returns a shorter array instead of throwing; null
		/// means the stream is not readable.
		/// </summary>
		public virtual byte[] ReadBytes(int count)
		{
			byte[] retVal = null;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = myBinaryReader.ReadBytes(count);
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}
		/// <summary>
		/// Read's count is discarded; at end of file the rest of the requested range keeps its old
		/// contents.
		/// </summary>
		public virtual void ReadBytes(byte[] array, int offset, int count)
		{
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				myBinaryReader.Read(array, offset, count);
				this.Position = myBinaryReader.BaseStream.Position;
			}
		}
		/// <summary>
		/// Reads one byte and converts it to the char with that code, so 65 gives 'A'. At end of
		/// file ReadByte yields -1 and Convert.ToChar throws OverflowException.
		/// </summary>
		public virtual char ReadChar()
		{
			if(this.CanRead)
				return Convert.ToChar(ReadByte());
			else
				return (char)0;
		}
		/// <summary>
		/// Decodes with BinaryReader's default UTF-8 encoding, so count is in chars, not bytes, and
		/// multi-byte chars consume more than count bytes.
		/// </summary>
		public virtual char[] ReadChars(int count)
		{
			char[] retVal = null;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = myBinaryReader.ReadChars(count);
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}
		public virtual void ReadChars(char[] array, int offset, int count)
		{
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				myBinaryReader.Read(array, offset, count);
				this.Position = myBinaryReader.BaseStream.Position;
			}
		}
		/// <summary>
		/// Reads eight little-endian bytes as an IEEE double; at end of file BinaryReader throws
		/// EndOfStreamException, and an unreadable stream returns 0.
		/// </summary>
		public virtual double ReadDouble()
		{
			double retVal = 0;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = myBinaryReader.ReadDouble();
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}
		/// <summary>
		/// Reads count consecutive doubles, count × 8 bytes: count 3 consumes 24 bytes. No count is
		/// read from the stream, so the caller must know it.
		/// </summary>
		public virtual double[] ReadDoubles(int count)
		{
			double[] retVal = null;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = new double[count];
				int index = 0;
				while(index < count)
					retVal[index++] = myBinaryReader.ReadDouble();
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}
		/// <summary>
		/// Fills array[offset] through array[offset + count − 1]; offset 2 with count 2 fills
		/// indices 2 and 3.
		/// </summary>
		public virtual void ReadDoubles(double[] array, int offset, int count)
		{
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				int index = offset;
				for(int i = 0; i < count; i++)
					array[index++] = myBinaryReader.ReadDouble();
				this.Position = myBinaryReader.BaseStream.Position;
			}
		}

		protected static void ReadError()
		{
			throw new IOException("Read Operation Failed");
		}
		/// <summary>
		/// Reads four little-endian bytes as a float.
		/// </summary>
		public virtual float ReadFloat()
		{
			float retVal = 0;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = myBinaryReader.ReadSingle();
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}
		/// <summary>
		/// Reads count floats, count × 4 bytes, into a new array.
		/// </summary>
		public virtual float[] ReadFloats(int count)
		{
			float[] retVal = null;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = new float[count];
				int index = 0;
				while(index < count)
					retVal[index++] = myBinaryReader.ReadSingle();
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}
		/// <summary>
		/// Fills array from offset on, count × 4 bytes consumed.
		/// </summary>
		public virtual void ReadFloats(float[] array, int offset, int count)
		{
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				int index = offset;
				for(int i = 0; i < count; i++)
					array[index++] = myBinaryReader.ReadSingle();
				this.Position = myBinaryReader.BaseStream.Position;
			}
		}
		/// <summary>
		/// Same four-byte read as Read().
		/// </summary>
		public virtual int ReadInt()
		{
			int retVal = 0;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = myBinaryReader.ReadInt32();
				this.Position = myBinaryReader.BaseStream.Position;	
			}
			return retVal;
		}
		/// <summary>
		/// Reads count ints, count × 4 bytes, into a new array.
		/// </summary>
		public virtual int[] ReadInts(int count)
		{
			int[] retVal = null;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = new int[count];
				int index = 0;
				while(index < count)
					retVal[index++] = myBinaryReader.ReadInt32();
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}
		/// <summary>
		/// Fills array from offset on with count ints.
		/// </summary>
		public virtual void ReadInts(int[] array, int offset, int count)
		{
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				int index = offset;
				for(int i = 0; i < count; i++)
					array[index++] = myBinaryReader.ReadInt32();
				this.Position = myBinaryReader.BaseStream.Position;
			}
		}
		/// <summary>
		/// Reads eight little-endian bytes as a long.
		/// </summary>
		public virtual long ReadLong()
		{
			long retVal = 0;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = myBinaryReader.ReadInt64();
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}
		/// <summary>
		/// Reads count longs, count × 8 bytes.
		/// </summary>
		public virtual long[] ReadLongs(int count)
		{
			long[] retVal = null;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = new long[count];
				int index = 0;
				while(index < count)
					retVal[index++] = myBinaryReader.ReadInt64();
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}
		/// <summary>
		/// Fills array from offset on with count longs.
		/// </summary>
		public virtual void ReadLongs(long[] array, int offset, int count)
		{
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				int index = offset;
				for(int i = 0; i < count; i++)
					array[index++] = myBinaryReader.ReadInt64();
				this.Position = myBinaryReader.BaseStream.Position;
			}
		}
		/// <summary>
		/// Reads two little-endian bytes as a short.
		/// </summary>
		public virtual short ReadShort()
		{
			short retVal = 0;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = myBinaryReader.ReadInt16();
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}

		/// <summary>
		/// Reads count shorts, count × 2 bytes.
		/// </summary>
		public virtual short[] ReadShorts(int count)
		{
			short[] retVal = null;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = new short[count];
				int index = 0;
				while(index < count)
					retVal[index++] = myBinaryReader.ReadInt16();
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}
		/// <summary>
		/// Fills array from offset on with count shorts.
		/// </summary>
		public virtual void ReadShorts(short[] array, int offset, int count)
		{
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				int index = offset;
				for(int i = 0; i < count; i++)
					array[index++] = myBinaryReader.ReadInt16();
				this.Position = myBinaryReader.BaseStream.Position;
			}
		}

		/// <summary>
		/// Reads everything from the current position to the end: Length 100 at Position 40 reads
		/// 60 bytes.
		/// </summary>
		public virtual byte[] ReadToEnd()
		{
			if(this.CanRead)
				return ReadBytes((int)(this.Length - this.Position));
			else
				return null;
		}

		protected static void SeekError()
		{
			throw new IOException("Seek Operation Failed or not supported");
		}
		/// <summary>
		/// Reads one byte; any nonzero byte reads as true.
		/// </summary>
		public virtual bool ReadBoolean()
		{
			bool retVal = false;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = myBinaryReader.ReadBoolean();
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}
		/// <summary>
		/// Reads a string in BinaryWriter's format, a 7-bit-encoded byte length followed by UTF-8
		/// bytes, so it pairs with WriteString.
		/// </summary>
		public virtual string ReadString()
		{
			string retVal = null;
			if(this.CanRead)
			{
				myBinaryReader.BaseStream.Position = this.Position;
				retVal = myBinaryReader.ReadString();
				this.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}
		/// <summary>
		/// Builds the string from ReadChars, so arg counts UTF-8-decoded chars.
		/// </summary>
		public virtual string ReadStringChars(int arg)
		{
			if(this.CanRead)
				return new string(ReadChars(arg));
			else
				return null;
		}
		/// <summary>
		/// Takes the same path as ReadStringChars, decoding with the reader's UTF-8 encoding.
		/// </summary>
		public virtual string ReadStringCharsAnsi(int arg)
		{
			if(this.CanRead)
				return new string(ReadChars(arg));
			else
				return null;
		}
		protected static void UTFError()
		{
			throw new IOException("utf Error");
		}
		/// <summary>
		/// Writes four bytes, unlike File.Write(int), which writes a single byte.
		/// </summary>
		public void Write(int val)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				myBinaryWriter.Write(val);
				this.Position = myBinaryWriter.BaseStream.Position;	
			}
		}
		/// <summary>
		/// Writes one byte, 1 for true and 0 for false.
		/// </summary>
		public virtual void WriteBoolean(bool val)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				myBinaryWriter.Write(val);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes raw bytes with no length prefix, so the reader must know how many to read back.
		/// </summary>
		public virtual void WriteBytes(byte[] array)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				myBinaryWriter.Write(array);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes a single byte via Convert.ToByte: 'A' becomes 65, and chars above 255 throw
		/// OverflowException. Mirrors ReadChar.
		/// </summary>
		public virtual void WriteChar(char val)
		{
			if(this.CanWrite)
				WriteByte(Convert.ToByte(val));
		}
		/// <summary>
		/// Encodes with BinaryWriter's default UTF-8, so chars above 127 take more than one byte;
		/// ReadChars reads them back by char count.
		/// </summary>
		public virtual void WriteChars(char[] array)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				myBinaryWriter.Write(array);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes array[offset] through array[offset + count − 1], UTF-8 encoded.
		/// </summary>
		public virtual void WriteChars(char[] array, int offset, int count)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				myBinaryWriter.Write(array, offset, count);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes eight little-endian bytes.
		/// </summary>
		public virtual void WriteDouble(double val)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				myBinaryWriter.Write(val);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes the doubles back to back with no count prefix; ReadDoubles needs the same count
		/// to read them back.
		/// </summary>
		public virtual void WriteDoubles(double[] array)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				int i;
				for(i = 0; i < array.Length; )
					myBinaryWriter.Write(array[i++]);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes count doubles starting at array[offset].
		/// </summary>
		public virtual void WriteDoubles(double[] array, int offset, int count)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				int i, index;
				for(i = 0, index = offset; i < count; i++)
					myBinaryWriter.Write(array[index++]);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		protected static void WriteError()
		{
			throw new IOException("Write Operation Failed");
		}
		/// <summary>
		/// Writes four little-endian bytes.
		/// </summary>
		public virtual void WriteFloat(float val)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				myBinaryWriter.Write(val);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes every float with no count prefix.
		/// </summary>
		public virtual void WriteFloats(float[] array)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				int i;
				for(i = 0; i < array.Length; )
					myBinaryWriter.Write(array[i++]);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes count floats starting at array[offset].
		/// </summary>
		public virtual void WriteFloats(float[] array, int offset, int count)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				int i, index;
				for(i = 0, index = offset; i < count; i++)
					myBinaryWriter.Write(array[index++]);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Same four-byte encoding as Write(int) and ReadInt.
		/// </summary>
		public virtual void WriteInt(int val)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				myBinaryWriter.Write(val);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes every int with no count prefix.
		/// </summary>
		public virtual void WriteInts(int[] array)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				int i;
				for(i = 0; i < array.Length; )
					myBinaryWriter.Write(array[i++]);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes count ints starting at array[offset].
		/// </summary>
		public virtual void WriteInts(int[] array, int offset, int count)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				int i, index;
				for(i = 0, index = offset; i < count; i++)
					myBinaryWriter.Write(array[index++]);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes eight little-endian bytes.
		/// </summary>
		public virtual void WriteLong(long val)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				myBinaryWriter.Write(val);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes every long with no count prefix.
		/// </summary>
		public virtual void WriteLongs(long[] array)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				int i;
				for(i = 0; i < array.Length; )
					myBinaryWriter.Write(array[i++]);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes count longs starting at array[offset].
		/// </summary>
		public virtual void WriteLongs(long[] array, int offset, int count)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				int i, index;
				for(i = 0, index = offset; i < count; i++)
					myBinaryWriter.Write(array[index++]);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes two little-endian bytes.
		/// </summary>
		public virtual void WriteShort(short val)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				myBinaryWriter.Write(val);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes every short with no count prefix.
		/// </summary>
		public virtual void WriteShorts(short[] array)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				int i;
				for(i = 0; i < array.Length; )
					myBinaryWriter.Write(array[i++]);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes count shorts starting at array[offset].
		/// </summary>
		public virtual void WriteShorts(short[] array, int offset, int count)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				int i, index;
				for(i = 0, index = offset; i < count; i++)
					myBinaryWriter.Write(array[index++]);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		/// <summary>
		/// Writes a length prefix and then UTF-8 bytes: "abc" becomes the byte 3 followed by three
		/// bytes. ReadString reverses it.
		/// </summary>
		public virtual void WriteString(string val)
		{
			if(this.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = this.Position;
				myBinaryWriter.Write(val);
				this.Position = myBinaryWriter.BaseStream.Position;
			}
		}
		#endregion

		/// <summary>
		/// Both wrap this stream; each is null when setInternalVars found the matching direction
		/// unsupported.
		/// </summary>
		private BinaryReader myBinaryReader;
		private BinaryWriter myBinaryWriter;

		#region Factory methods
		public static DataStream GetResource(string fileName)
		{
			// Returns null instead of throwing when the file does not exist; otherwise opens it
			// through the int constructor's enum casts.
			DataStream myBinaryReader = null;
			if(System.IO.File.Exists(fileName))
				myBinaryReader = new DataStream(fileName, 3, 1);
			return myBinaryReader;
		}
		#endregion
	} // end DataStream


	///	<summary>
	///	Utility class similar to BufferedOutputStream, wrapping a buffered stream.
	///
	///	A buffered output stream is a filtered stream that contains a buffer.
	///	When bytes are written to this stream, the bytes are accumulated in the 
	///	buffer. Only when the buffer is full or when explicitly asked, the 
	///	underlying output stream is actually written.
	///	</summary>
	public class BufferedStream
	{
		/// <summary>
		/// The reader and writer wrap the buffered stream, not the raw one, so typed reads and
		/// writes pass through the same buffer as byte-level calls.
		/// </summary>
		private System.IO.BufferedStream myBufferedStream;
		private BinaryReader myBinaryReader;
		private BinaryWriter myBinaryWriter;

		/// <summary>
		/// Uses System.IO.BufferedStream's default buffer size.
		/// </summary>
		public BufferedStream(Stream stream)
		{
			this.myBufferedStream = new System.IO.BufferedStream(stream);
			if(this.myBufferedStream.CanRead)
				myBinaryReader = new BinaryReader(myBufferedStream);
			if(this.myBufferedStream.CanWrite)
				myBinaryWriter = new BinaryWriter(myBufferedStream);
		}
		/// <summary>
		/// A bufferSize of zero or less makes System.IO.BufferedStream throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public BufferedStream(Stream stream, int bufferSize)
		{
			this.myBufferedStream = new System.IO.BufferedStream(stream, bufferSize);
			if(this.myBufferedStream.CanRead)
				myBinaryReader = new BinaryReader(myBufferedStream);
			if(this.myBufferedStream.CanWrite)
				myBinaryWriter = new BinaryWriter(myBufferedStream);
		}

		public bool CanRead
		{
			get
			{
				// The properties that follow delegate directly to the wrapped buffered stream.
				return this.myBufferedStream.CanRead;
			}
		}

		public bool CanSeek
		{
			get
			{
				return this.myBufferedStream.CanSeek;
			}
		}

		public bool CanWrite
		{
			get
			{
				return this.myBufferedStream.CanWrite;
			}
		}

		public long Length
		{
			get
			{
				return this.myBufferedStream.Length;
			}
		}

		public long Position
		{
			get
			{
				return this.myBufferedStream.Position;
			}
			set
			{
				this.myBufferedStream.Position = value;
			}
		}

		public System.IO.BufferedStream BaseStream
		{
			get
			{
				// Exposes the wrapper itself, so writes through it share this object's buffer.
				return myBufferedStream;
			}
		}

		public void Close()
		{
			// Closing the buffered stream flushes it and closes the stream it wraps.
			this.myBufferedStream.Close();
		}

		public void Flush()
		{
			// Pushes buffered bytes to the underlying stream.
			this.myBufferedStream.Flush();
		}

		public void SetLength(long val)
		{
			this.myBufferedStream.SetLength(val);
		}

		/// <summary>
		/// Returns the next byte as 0–255 or -1 at end of stream, and 0 when the stream is not
		/// readable.
		/// </summary>
		public int Read()
		{
			if(myBufferedStream.CanRead)
				return myBufferedStream.ReadByte();
			else
				return 0;
		}

		/// <summary>
		/// The -1 that ReadByte returns at end of stream is cast to 255.
		/// </summary>
		public byte ReadByte()
		{
			if(myBufferedStream.CanRead)
				return (byte)myBufferedStream.ReadByte();
			else
				return 0;
		}

		/// <summary>
		/// At end of stream ReadByte yields -1, which makes Convert.ToChar throw OverflowException.
		/// </summary>
		public char ReadChar()
		{
			if(myBufferedStream.CanRead)
				return Convert.ToChar(myBufferedStream.ReadByte());
			else
				return (char)0;
		}

		/// <summary>
		/// Reads four little-endian bytes through the reader; its BaseStream is the buffered
		/// stream, so the position lines copy Position onto itself.
		/// </summary>
		public int ReadInt()
		{
			int retVal = 0;
			if(myBufferedStream.CanRead)
			{
				myBinaryReader.BaseStream.Position = myBufferedStream.Position;
				retVal = myBinaryReader.ReadInt32();
				myBufferedStream.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}

		/// <summary>
		/// Reads two little-endian bytes through the reader.
		/// </summary>
		public short ReadShort()
		{
			short retVal = 0;
			if(myBufferedStream.CanRead)
			{
				myBinaryReader.BaseStream.Position = myBufferedStream.Position;
				retVal = myBinaryReader.ReadInt16();
				myBufferedStream.Position = myBinaryReader.BaseStream.Position;
			}
			return retVal;
		}	

		/// <summary>
		/// Writes only the low 8 bits: 511 (0x1FF) is written as 255. WriteInt writes all four
		/// bytes instead.
		/// </summary>
		public void Write(int val)
		{
			if(myBufferedStream.CanWrite)
				myBufferedStream.WriteByte((byte)val);
		}

		public void WriteByte(byte val)
		{
			if(myBufferedStream.CanWrite)
				myBufferedStream.WriteByte(val);
		}

		public void WriteChar(char val)
		{
			// Chars above 255 make Convert.ToByte throw OverflowException.
			if(myBufferedStream.CanWrite)
				myBufferedStream.WriteByte(Convert.ToByte(val));
		}

		/// <summary>
		/// Writes four little-endian bytes through the writer, which buffers in the same stream.
		/// </summary>
		public void WriteInt(int val)
		{
			if(myBufferedStream.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = myBufferedStream.Position;
				myBinaryWriter.Write(val);
				myBufferedStream.Position = myBinaryWriter.BaseStream.Position;	
			}
		}

		/// <summary>
		/// Writes two little-endian bytes through the writer.
		/// </summary>
		public void WriteShort(short val)
		{
			if(myBufferedStream.CanWrite)
			{
				myBinaryWriter.BaseStream.Position = myBufferedStream.Position;
				myBinaryWriter.Write(val);
				myBufferedStream.Position = myBinaryWriter.BaseStream.Position;
			}
		}

	}; // end BufferedStream class


	// Helper functions
	public static System.Drawing.ContentAlignment MapTextAlign(System.Windows.Forms.HorizontalAlignment align)
	{
		// Maps each horizontal alignment to the top row: Left gives TopLeft and Right gives
		// TopRight. MiddleLeft is kept only for values outside the three named members.
		System.Drawing.ContentAlignment corr = System.Drawing.ContentAlignment.MiddleLeft;

		switch (align)
		{
			case HorizontalAlignment.Left:
				corr = System.Drawing.ContentAlignment.TopLeft;
				break;
			case HorizontalAlignment.Center:
				corr = System.Drawing.ContentAlignment.TopCenter;
				break;
			case HorizontalAlignment.Right:
				corr = System.Drawing.ContentAlignment.TopRight;
				break;
		}
		return corr;
	}


	// Variants support
	public class VariantSupport
	{
		
		/// <summary>
		/// Classifies a value by its runtime type and returns the VarEnum code as Int16: null gives
		/// VT_EMPTY, 3.5 gives VT_R8 and a plain new object() gives VT_STORED_OBJECT. Types not
		/// listed, such as long, throw a plain Exception. VT_TypeToType maps most codes back, but
		/// not VT_BYREF.
		/// </summary>
		public static System.Int16 ObjectToVT_Type(System.Object type)
		{
			System.Int16 retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_EMPTY;
			System.Type objectType;

			if (type == null)
				retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_EMPTY ;
			else
			{
				objectType = type.GetType();

				if (objectType.Equals(typeof(System.Array)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_ARRAY ;
				else if(objectType.Equals(typeof(System.Boolean)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_BOOL ;
				else if(objectType.Equals(typeof(System.DBNull)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_NULL ;
				else if(objectType.Equals(typeof(System.Int16)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_I2 ;
				else if(objectType.Equals(typeof(System.DateTime)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_DATE ;
				else if(objectType.IsByRef == true)
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_BYREF ;
				else if(objectType.Equals(typeof(System.SByte)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_I1 ;
				else if(objectType.Equals(typeof(System.Double)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_R8 ;
				else if(objectType.Equals(typeof(System.Single)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_R4 ;
				else if(objectType.Equals(typeof(System.Int32)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_I4 ;
				else  if(objectType.Equals(typeof(System.Object)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_STORED_OBJECT ;
				else if(objectType.Equals(typeof(System.String)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_BSTR ;
				else if(objectType.Equals(typeof(System.Reflection.Missing)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_ERROR ;
				else if(objectType.Equals(typeof(System.Runtime.InteropServices.DispatchWrapper)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_DISPATCH ;
				else if(objectType.Equals(typeof(System.Runtime.InteropServices.CurrencyWrapper)))
					retVal = (System.Int16) System.Runtime.InteropServices.VarEnum.VT_CY ;
				else throw new System.Exception("UnmanagedType not supported");

			}
			
			return retVal;
		} // end ObjectToVT_Type()

	}// end VariantSupport


	/// <summary>
	/// A Stream compatible to Microsoft's Visual J#.NET
	/// class Filestream.
	/// </summary>
	public class File : DataStream
	{
		/// <summary>
		/// Each constructor forwards to the DataStream overload with the same arguments, so the
		/// same enum casts and reader or writer setup apply.
		/// </summary>
		public File(string path, int mode, int access, int share) : base(path, mode, access, share) {}
		public File(string path, int mode, int access) : base(path, mode, access) { }
		public File(string path, int mode) : base(path, mode) { }
		public File(int arg, bool arg2) : base(arg, arg2) { }
		public File(int arg) : base(arg) { }

		//Java specific
		public void Finalize()
		{
			// Runs Dispose(false) when called; it is an ordinary public method.
			Dispose(false);
		}

		protected static void NotOpenError()
		{
			throw new IOException("Access Closed or Failed");
		}

		public void WinIOError()
		{
			// Throws an IOException with no message; unlike the other error helpers it is an
			// instance method.
			throw new IOException();
		}

		public static File Open(string name)
		{
			// Passes integer mode, access and share codes through the DataStream enum casts; Open
			// and OpenRead differ only in the access and share codes.
			File fs = new File(name, 4, 3, 3);
			return fs;
		}

		public static File OpenRead(string name)
		{
			File fs = new File(name, 4, 1, 1);
			return fs;
		}

		public static File Create(string name)
		{
			// OpenOrCreate opens an existing file without truncating it and creates it otherwise.
			File fs = new File(name, (int)FileMode.OpenOrCreate);
			return fs;
		}

		/// <summary>
		/// Hides DataStream.Read: returns one byte as 0–255, -1 at end, or 0 when unreadable. A
		/// call through a DataStream reference still reads four bytes, since neither method is
		/// virtual.
		/// </summary>
		public new int Read()
		{
			if(BaseStream.CanRead)
				return BaseStream.ReadByte();
			else
				return 0;
		}

		/// <summary>
		/// Writes only the low byte of val. A call through a DataStream reference reaches
		/// DataStream.Write(int), which writes four bytes.
		/// </summary>
		public void Write(int val)
		{
			if(this.CanWrite)
				BaseStream.WriteByte((byte)val);
		}
	} // end File


	#region Cross platform change
	public class DateTimeFormatManager
	{
		/// <summary>
		/// One static table shared by the whole process; GetDateTimeFormatInstance fills it and
		/// FormatDateTime reads it.
		/// </summary>
		public static DateTimeFormatHashTable manager = new DateTimeFormatHashTable();

		public class DateTimeFormatHashTable : Hashtable
		{
			/// <summary>
			/// Its defaults match the fallbacks in the getters, so setting only one pattern leaves
			/// the other at its default.
			/// </summary>
			private class DateTimeFormatProperties
			{
				public string DateFormatPattern = "d-MMM-yy";
				public string TimeFormatPattern = "h:mm:ss tt";
			}

			/// <summary>
			/// Updates the existing entry for this format, or adds one whose time pattern keeps its
			/// default.
			/// </summary>
			public void SetDateFormatPattern(System.Globalization.DateTimeFormatInfo format, string newPattern)
			{
				if (this[format] != null)
					((DateTimeFormatProperties) this[format]).DateFormatPattern = newPattern;
				else
				{
					DateTimeFormatProperties properties = new DateTimeFormatProperties();
					properties.DateFormatPattern = newPattern;
					this.Add(format, properties);
				}
			} //end SetDateFormatPattern

			/// <summary>
			/// An unregistered format gets "d-MMM-yy".
			/// </summary>
			public string GetDateFormatPattern(System.Globalization.DateTimeFormatInfo format)
			{
				if (this[format] == null)
					return "d-MMM-yy";
				else return ((DateTimeFormatProperties) this[format]).DateFormatPattern;
			} //end GetDateFormatPattern

			/// <summary>
			/// Mirrors SetDateFormatPattern for the time half.
			/// </summary>
			public void SetTimeFormatPattern(System.Globalization.DateTimeFormatInfo format, string newPattern)
			{
				if (this[format] != null)
					((DateTimeFormatProperties) this[format]).TimeFormatPattern = newPattern;
				else
				{
					DateTimeFormatProperties properties = new DateTimeFormatProperties();
					properties.TimeFormatPattern = newPattern;
					this.Add(format, properties);
				}
			} //end SetTimeFormatPattern

			public string GetTimeFormatPattern(System.Globalization.DateTimeFormatInfo format)
			{
				// An unregistered format gets "h:mm:ss tt".
				if (this[format] == null)
					return "h:mm:ss tt";
				else return ((DateTimeFormatProperties) this[format]).TimeFormatPattern;
			} //end GetTimeFormatPattern

		} ;//End of the DateTimeFormatHashTable inner class

	} //End of the DateTimeFormatManager class


	public class ByteArrayInputManager
	{
		/// <summary>
		/// One static table, keyed by stream, that holds each stream's mark position.
		/// </summary>
		public static ByteArrayInputHashTable manager = new ByteArrayInputHashTable();

		public class ByteArrayInputHashTable : Hashtable
		{ 
			private class MarkProperties
			{ 
				/// <summary>
				/// MarkPosition overwrites this -1 with a real position before the entry is added,
				/// so stored entries hold real positions.
				/// </summary>
				public long markposition = -1;
			}

			/// <summary>
			/// Returns the stored mark, or the current position when the stream was never marked,
			/// without moving the stream; the caller assigns Position itself. Example: marked at 10
			/// and now at 25, it returns 10.
			/// </summary>
			public long ResetMark (Stream stream)
			{ 
				if (this[stream] != null)			
					return ((MarkProperties) this[stream]).markposition;
				else
					return stream.Position;
			} //end ResetMark

			/// <summary>
			/// Records the stream's current Position, replacing any earlier mark for that stream.
			/// </summary>
			public void MarkPosition (int index, Stream stream)
			{ 			
				if (this[stream] == null)
				{
					MarkProperties properties = new MarkProperties();
					properties.markposition = stream.Position;
					this.Add(stream, properties);					
				} //end if
				else
					((MarkProperties) this[stream]).markposition = stream.Position;			
			} //end MarkPosition

		}; //End of the ByteArrayInputHashTable inner class

	} //End of the ByteArrayInputManager class	
	#endregion
} // end SupportClass
