/*
 * Collects objects in one process-wide static list, skipping nulls and any object whose hash code
 * is already recorded. It later passes each collected object to RCWRelease.releaseComObject and
 * empties the list. Pushes append at tailIndex while headIndex stays at zero, so only
 * releaseRCWStack drains the list, resetting the indices and the recorded hash codes. Every caller
 * shares this same state.
 */
namespace com.rational.rose.dm.util.collections
{
	
    using System.Collections;
	
    public class StackUsingQueue
    {
        /// <summary>
        /// Reading Empty has a side effect: when no entries remain, it resets both indices and
        /// clears the recorded hash codes.
        /// </summary>
        public static bool Empty
        {
            get
            {
                if (headIndex >= tailIndex)
                {
                    StackUsingQueue.initializeState();
                    return true;
                }
                return false;
            }
            
        }
        public static bool NotEmpty
        {
            get
            {
                return !Empty;
            }
            
        }
        
        private const int DEFAULT_INITIAL_CAPACITY = 1;
        
        private const int DEFAULT_CAPACITY_INCREMENT = 10;
        
        private const int INITIAL_CAPACITY = 1;
        
        private const float LOAD_FACTOR = 0.75f;
        
        /// <summary>
        /// Holds each pushed object's hash code as both key and value. It is the only duplicate
        /// check, so of two different objects with equal hash codes only the first is kept.
        /// </summary>
        private static System.Collections.Hashtable hashtable;
        
        private static System.Object[] objectArray;
        
        private static int headIndex;
        
        private static int tailIndex;
        
        static StackUsingQueue()
        {
            objectArray = new System.Object[INITIAL_CAPACITY];
            hashtable = new System.Collections.Hashtable(INITIAL_CAPACITY, LOAD_FACTOR);
            StackUsingQueue.initializeState();
        }
        public static void  pushIntoRCWStack(System.Object object_Renamed)
        {
            if (object_Renamed != null)
            {
                // Any exception raised while pushing is caught and discarded.
                try
                {
                    bool isDuplicate = false;
                    if (!StackUsingQueue.Empty)
                        isDuplicate = StackUsingQueue.hashtable.ContainsKey(object_Renamed.GetHashCode());
                    if (!isDuplicate)
                    {
                        // Grows the array before the write, so tailIndex always indexes a valid
                        // slot.
                        StackUsingQueue.ensureCapacity();
                        StackUsingQueue.objectArray[StackUsingQueue.tailIndex++] = object_Renamed;
                        StackUsingQueue.hashtable.Add(object_Renamed.GetHashCode(), object_Renamed.GetHashCode());
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }
        
        private static void initializeState()
        {
            StackUsingQueue.headIndex = 0;
            StackUsingQueue.tailIndex = 0;
            StackUsingQueue.hashtable.Clear();
        }
        
        private static void ensureCapacity()
        {
            if (StackUsingQueue.tailIndex >= StackUsingQueue.objectArray.Length)
            {
                // Grows by a fixed ten slots, so capacity goes 1, 11, 21 and so on. The array is
                // never shrunk, even after release.
                System.Object[] newArray = new System.Object[StackUsingQueue.objectArray.Length + DEFAULT_CAPACITY_INCREMENT];
                System.Array.Copy(StackUsingQueue.objectArray, 0, newArray, 0, StackUsingQueue.objectArray.Length);
                StackUsingQueue.objectArray = newArray;
            }
        }
        public static void releaseRCWStack()
        {
            if (!StackUsingQueue.Empty)
            {
                int currentIndex = StackUsingQueue.headIndex;
                while (currentIndex < StackUsingQueue.tailIndex)
                {
                    try
                    {
                        int refCount = com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(StackUsingQueue.objectArray[currentIndex]);
                        // Calls releaseComObject again on the same object until the count it
                        // returns is zero or less.
                        while (refCount > 0)
                        {
                            refCount = com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(StackUsingQueue.objectArray[currentIndex]);
                        }
                        // Clearing the slot drops the list's reference to the released object.
                        StackUsingQueue.objectArray[currentIndex] = null;
                        currentIndex++;
                    }
                    catch (System.Exception)
                    {
                        // An object that throws keeps its slot as is, and the loop moves on to the
                        // next one.
                        currentIndex++;
                    }
                }
            }
            // Resets even when nothing was released, so later pushes start from an empty list.
            StackUsingQueue.headIndex = 0;
            StackUsingQueue.tailIndex = 0;
            StackUsingQueue.hashtable.Clear();
        }
    }
}
