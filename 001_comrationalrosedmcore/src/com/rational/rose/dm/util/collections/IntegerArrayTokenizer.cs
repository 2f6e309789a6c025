/*
 * Splits an int array into sub-arrays at each occurrence of a delimiter value and hands them out
 * one at a time, in order. The constructor does all the splitting up front, and nextToken and
 * hasMoreTokens only move a cursor over the stored result.
 */
namespace com.rational.rose.dm.util.collections
{
	
    public class IntegerArrayTokenizer
    {
        
        private int currentToken = 0;
        
        private int[][] tokenizedIntegerArray;
        
        private int tokenCount;
        
        /// <summary>
        /// Each delimiter ends a token, so [1,2,0,3,0] with delimiter 0 gives [1,2] and [3].
        /// Elements after the last delimiter are not kept, and adjacent delimiters give an empty
        /// token.
        /// </summary>
        public IntegerArrayTokenizer(int[] preTokenizedIntegerArray, int delimiter)
        {
            int count = 0;
            this.currentToken = 0;
            for (int i = 0; i < preTokenizedIntegerArray.Length; i++)
            {
                if (preTokenizedIntegerArray[i] == delimiter)
                    count++;
            }
            if (count == 0)
            {
                this.tokenizedIntegerArray = new int[1][];
                // With no delimiter, the input array itself becomes the single token. The
                // reference is stored, not copied, so later changes to the caller's array show
                // through.
                this.tokenizedIntegerArray[0] = preTokenizedIntegerArray;
            }
            else
            {
                int index = 0;
                int k = 0;
                int startOfPreviousToken = 0;
                this.tokenizedIntegerArray = new int[count][];
                for (int j = 0; j < preTokenizedIntegerArray.Length; j++)
                {
                    k++;
                    if (preTokenizedIntegerArray[j] == delimiter)
                    {
                        // k counts this delimiter too, hence k - 1 elements.
                        this.tokenizedIntegerArray[index] = new int[k - 1];
                        System.Array.Copy(preTokenizedIntegerArray, startOfPreviousToken, this.tokenizedIntegerArray[index], 0, k - 1);
                        k = 0;
                        index++;
                        startOfPreviousToken = j + 1;
                    }
                }
            }
            this.tokenCount = count;
        }
        
        public virtual int[] nextToken()
        {
            // Throws IndexOutOfRangeException once all tokens are used; check hasMoreTokens first.
            return tokenizedIntegerArray[currentToken++];
        }
        
        public virtual bool hasMoreTokens()
        {
            return this.currentToken < tokenizedIntegerArray.Length;
        }
        
        public virtual int countTokens()
        {
            return this.tokenCount;
        }
    }
}
