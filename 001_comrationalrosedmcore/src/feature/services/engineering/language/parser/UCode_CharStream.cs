using System;
using System.IO;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser
{
	
	/// <summary> A character stream for the parser that keeps track of line and column
	/// positions and detects UTF-16 byte order marks.
	/// </summary>
	public sealed class UCode_CharStream
	{
		/// <summary> Whether parser is static.</summary>
		public const bool staticFlag = false;
		
		/// <summary>
		/// Capacity of buffer, bufline and bufcolumn; ExpandBuff grows it in steps of 2048.
		/// </summary>
		internal int bufsize;
		/// <summary>
		/// One past the last slot readChar may write before it must wrap or grow; after a wrap it
		/// can be capped at tokenBegin so the token's slots are not reused.
		/// </summary>
		internal int available;
		/// <summary>
		/// Slot of the current token's first char; -1 while BeginToken reads, which tells readChar
		/// there is nothing to preserve.
		/// </summary>
		internal int tokenBegin;
		/// <summary> Position in buffer.</summary>
		public int bufpos = - 1;
		/// <summary>
		/// Position of the last char taken from input, copied into bufline/bufcolumn for its slot.
		/// </summary>
		private int column = 0;
		private int line = 1;
		
		/// <summary>
		/// A pending CR or LF; the line count is bumped only when the next char arrives, and CR
		/// followed by LF counts as one break.
		/// </summary>
		private bool prevCharIsCR = false;
		private bool prevCharIsLF = false;
		
		private System.IO.StreamReader inputStream;
		
		/// <summary>
		/// Raw chars from the StreamReader; nextCharInd and maxNextCharInd index into it.
		/// </summary>
		private char[] nextCharBuf;
		/// <summary>
		/// Circular token buffer; bufline and bufcolumn hold the line and column of the char in the
		/// same slot.
		/// </summary>
		private char[] buffer;
		private int[] bufline;
		private int[] bufcolumn;

        /// <summary>
        /// End* report the char at bufpos, the last one returned; Begin* report the char at
        /// tokenBegin.
        /// </summary>
        public int EndColumn
        {
            get { return bufcolumn[bufpos]; }
        }
        public int EndLine
        {
            get { return bufline[bufpos]; }
        }
        public int BeginColumn
        {
            get { return bufcolumn[tokenBegin]; }
        }
        public int BeginLine
        {
            get { return bufline[tokenBegin]; }
        }

        /// <summary>
        /// Grows all three arrays by 2048 and moves the token to slot 0. With wrapAround the token
        /// runs from tokenBegin to the end and continues from 0, so both pieces are copied in
        /// order: bufsize 4096, tokenBegin 3000, bufpos 100 puts 1096 tail chars at 0..1095, the
        /// 100 head chars after them, and bufpos at 1196, the slot for the char being added.
        /// </summary>
        private void  ExpandBuff(bool wrapAround)
        {
            char[] newbuffer = new char[bufsize + 2048];
            int[] newbufline = new int[bufsize + 2048];
            int[] newbufcolumn = new int[bufsize + 2048];
            
            try
            {
                if (wrapAround)
                {
                    Array.Copy(buffer, tokenBegin, newbuffer, 0, bufsize - tokenBegin);
                    Array.Copy(buffer, 0, newbuffer, bufsize - tokenBegin, bufpos);
                    buffer = newbuffer;
                    
                    Array.Copy(bufline, tokenBegin, newbufline, 0, bufsize - tokenBegin);
                    Array.Copy(bufline, 0, newbufline, bufsize - tokenBegin, bufpos);
                    bufline = newbufline;
                    
                    Array.Copy(bufcolumn, tokenBegin, newbufcolumn, 0, bufsize - tokenBegin);
                    Array.Copy(bufcolumn, 0, newbufcolumn, bufsize - tokenBegin, bufpos);
                    bufcolumn = newbufcolumn;
                    
                    bufpos += (bufsize - tokenBegin);
                }
                else
                {
                    Array.Copy(buffer, tokenBegin, newbuffer, 0, bufsize - tokenBegin);
                    buffer = newbuffer;
                    
                    Array.Copy(bufline, tokenBegin, newbufline, 0, bufsize - tokenBegin);
                    bufline = newbufline;
                    
                    Array.Copy(bufcolumn, tokenBegin, newbufcolumn, 0, bufsize - tokenBegin);
                    bufcolumn = newbufcolumn;
                    
                    // Without wrap the token just shifts down: tokenBegin 100 and bufpos 4096 give
                    // bufpos 3996.
                    bufpos -= tokenBegin;
                }
            }
            catch (System.Exception t)
            {
                // A copy failure is rethrown as ApplicationException with only the message.
                throw new System.ApplicationException(t.Message);
            }
            
            // The whole enlarged buffer is usable and the token now starts at slot 0.
            available = (bufsize += 2048);
            tokenBegin = 0;
        }
        
        private void  FillBuff()
        {
            // Once the chunk is full, reading restarts at index 0; ReadChar only refills after
            // consuming every char up to maxNextCharInd.
            if (maxNextCharInd == 4096)
                maxNextCharInd = nextCharInd = 0;
            
            int i;
            try
            {
                // Zero or fewer chars read marks end of input: the reader is closed and the
                // IOException path below runs.
                if ((i = inputStream.Read(nextCharBuf, maxNextCharInd, 4096 - maxNextCharInd)) <= 0)
                {
                    inputStream.Close();
                    throw new System.IO.IOException();
                }
                else
                    maxNextCharInd += i;
                return ;
            }
            catch (System.IO.IOException e)
            {
                // Step back over the slot readChar advanced to for the char that never arrived; on
                // the very first read bufpos is 0, so that slot just gets the current position.
                if (bufpos != 0)
                {
                    --bufpos;
                    backup(0);
                }
                else
                {
                    bufline[bufpos] = line;
                    bufcolumn[bufpos] = column;
                }
                // If BeginToken hit the end, the token is anchored at the current slot so GetImage
                // and Begin* still have an index.
                if (tokenBegin == - 1)
                    tokenBegin = bufpos;
                throw e;
            }
        }

        private int maxNextCharInd = 0;
        /// <summary>
        /// Starts at -1 because ReadChar pre-increments it.
        /// </summary>
        private int nextCharInd = - 1;

        /// <summary>
        /// Number of chars pushed back by backup that readChar replays before reading new input.
        /// </summary>
        private int inBuf = 0;

        /// <summary>
        /// UTF-16 decoding state, fixed by the first char and reset only by ReInit.
        /// </summary>
        private bool ms_unicode = false;
        private bool first_char = true;
        private bool big_endian = false;

        /// <summary>
        /// Returns the next char, or in UTF-16 mode the next pair combined. On the first char, 0xFF
        /// selects little-endian and 0xFE big-endian; the char after it is consumed without being
        /// checked and decoding restarts by recursion.
        /// </summary>
        private char ReadChar()
        {
            char c, d;
            
            if (++nextCharInd >= maxNextCharInd)
                FillBuff();
            
            c = nextCharBuf[nextCharInd];
            
            if (ms_unicode)
            {
                if (++nextCharInd >= maxNextCharInd)
                    FillBuff();
                
                d = nextCharBuf[nextCharInd];
                // Only the low byte of each char counts: big-endian 0x00, 0x41 and little-endian
                // 0x41, 0x00 both give 0x0041.
                if (big_endian)
                    return (char) ((((int) c) << 8) | (((int) d) & 0xFF));
                else
                    return (char) ((((int) d) << 8) | (((int) c) & 0xFF));
            }
            else if (c == 0xff && first_char)
            {
                if (++nextCharInd >= maxNextCharInd)
                    FillBuff();
                
                d = nextCharBuf[nextCharInd];
                ms_unicode = true;
                big_endian = false;
                return ReadChar();
            }
            else if (c == 0xfe && first_char)
            {
                if (++nextCharInd >= maxNextCharInd)
                    FillBuff();
                
                d = nextCharBuf[nextCharInd];
                ms_unicode = true;
                big_endian = true;
                return ReadChar();
            }
            else
            {
                // Any other first char keeps plain mode for the rest of the stream.
                first_char = false;
                return (c);
            }
        }

        /// <summary> Start.</summary>
        public char BeginToken()
        {
            // -1 lets readChar wrap to slot 0 freely and lets FillBuff anchor the token if input
            // ends here.
            tokenBegin = - 1;
            char c = readChar();
            tokenBegin = bufpos;
            
            return c;
        }
        
        /// <summary>
        /// A newline takes effect on the next char, so the newline itself stays on the line it
        /// ends. Tabs snap to a multiple of 8: a tab at column 1 or 4 is recorded at column 8 and
        /// the next char at 9.
        /// </summary>
        private void UpdateLineColumn(char c)
        {
            column++;
            
            if (prevCharIsLF)
            {
                prevCharIsLF = false;
                // Sets column to 1 and adds 1 to line.
                line += (column = 1);
            }
            else if (prevCharIsCR)
            {
                prevCharIsCR = false;
                if (c == '\n')
                    prevCharIsLF = true;
                else
                    line += (column = 1);
            }
            
            switch (c)
            {
                case '\r':
                    prevCharIsCR = true;
                    break;
                
                case '\n':
                    prevCharIsLF = true;
                    break;
                
                case '\t':
                    column--;
                    column += (8 - (column & 7));
                    break;
            }
        }

        /// <summary> Read a character.</summary>
        public char readChar()
        {
            // Replays a pushed-back char, wrapping from the last slot to 0; its position was
            // recorded on first read.
            if (inBuf > 0)
            {
                --inBuf;
                return buffer[(bufpos == bufsize - 1)?(bufpos = 0):++bufpos];
            }
            
            char c;
            
            // The slot advances before reading, so FillBuff can step back if input ends.
            ++bufpos;
            
            UpdateLineColumn(c = ReadChar());
            
            // At the end of an unwrapped buffer: wrap to 0 if over 2048 slots lie before the token
            // (then only up to tokenBegin is usable), wrap freely if no token is open, else grow
            // in place. After a wrap: if the token starts below the limit, the limit moves to the
            // buffer end; a gap under 2048 to the token triggers a wrap-aware grow; a larger gap
            // makes tokenBegin the limit.
            if (bufpos == available)
            {
                if (available == bufsize)
                {
                    if (tokenBegin > 2048)
                    {
                        bufpos = 0;
                        available = tokenBegin;
                    }
                    else if (tokenBegin < 0)
                        bufpos = 0;
                    else
                        ExpandBuff(false);
                }
                else if (available > tokenBegin)
                    available = bufsize;
                else if ((tokenBegin - available) < 2048)
                    ExpandBuff(true);
                else
                    available = tokenBegin;
            }
            
            bufline[bufpos] = line;
            bufcolumn[bufpos] = column;
            
            return (buffer[bufpos] = c);
        }

        /// <summary> Backup a number of characters.</summary>
        public void  backup(int amount)
        {
            // bufpos moves back by amount, wrapping below 0 to the buffer end.
            inBuf += amount;
            if ((bufpos -= amount) < 0)
                bufpos += bufsize;
        }

        
        /// <summary> Constructor.</summary>
        public UCode_CharStream(StreamReader dstream, int startline, int startcolumn, int buffersize)
        {
            inputStream = dstream;
            line = startline;
            // One below the start column because UpdateLineColumn increments before the first char
            // is recorded.
            column = startcolumn - 1;
            
            available = bufsize = buffersize;
			buffer = new char[buffersize];
			nextCharBuf = new char[4096];
			bufline = new int[buffersize];
			bufcolumn = new int[buffersize];
		}

        /// <summary> Constructor.</summary>
        public UCode_CharStream(System.IO.StreamReader dstream, int startline, int startcolumn):this(dstream, startline, startcolumn, 4096)
        {
        }
        
        /// <summary> Reinitialise.</summary>
        public void  ReInit(StreamReader dstream, int startline, int startcolumn, int buffersize)
        {
            inputStream = dstream;
            line = startline;
            column = startcolumn - 1;
            
            // Arrays are reallocated only when the size differs or after Done nulled them.
            if (buffer == null || buffersize != buffer.Length)
            {
                buffer = new char[buffersize];
                nextCharBuf = new char[4096];
                bufline = new int[buffersize];
                bufcolumn = new int[buffersize];
            }
            available = bufsize = buffersize;
            ms_unicode = false;
            first_char = true;
            big_endian = false;
            prevCharIsLF = prevCharIsCR = false;
            // Rewinds all indexes and the UTF-16 state so the new stream is read from its first
            // char.
            tokenBegin = inBuf = maxNextCharInd = 0;
            nextCharInd = bufpos = - 1;
        }
        
        /// <summary> Reinitialise.</summary>
        public void  ReInit(System.IO.StreamReader dstream, int startline, int startcolumn)
        {
            ReInit(dstream, startline, startcolumn, 4096);
        }
        
        /// <summary> Constructor.</summary>
        public UCode_CharStream(System.IO.Stream dstream, int startline, int startcolumn, int buffersize):this(new System.IO.StreamReader(dstream), startline, startcolumn, 4096)
        {
        }
        
        /// <summary> Constructor.</summary>
        public UCode_CharStream(System.IO.Stream dstream, int startline, int startcolumn):this(dstream, startline, startcolumn, 4096)
        {
        }
        
        /// <summary> Reinitialise.</summary>
        public void  ReInit(System.IO.Stream dstream, int startline, int startcolumn, int buffersize)
        {
            ReInit(new System.IO.StreamReader(dstream), startline, startcolumn, 4096);
        }
        
        /// <summary> Reinitialise.</summary>
        public void  ReInit(System.IO.Stream dstream, int startline, int startcolumn)
        {
            ReInit(dstream, startline, startcolumn, 4096);
        }
        
        /// <summary> Get token literal value.</summary>
        public System.String GetImage()
        {
            // Unwrapped, the token is slots tokenBegin..bufpos inclusive; wrapped, it is the tail
            // plus the head, e.g. bufsize 10, tokenBegin 8, bufpos 1 gives slots 8, 9, 0, 1.
            if (bufpos >= tokenBegin)
                return new System.String(buffer, tokenBegin, bufpos - tokenBegin + 1);
            else
                return new System.String(buffer, tokenBegin, bufsize - tokenBegin) + new System.String(buffer, 0, bufpos + 1);
        }
        
        /// <summary> Get the suffix.</summary>
        public char[] GetSuffix(int len)
        {
            // Returns the last len chars ending at bufpos; with bufsize 10, bufpos 1, len 4 they
            // come from slots 8, 9, then 0, 1.
            char[] ret = new char[len];
            
            if ((bufpos + 1) >= len)
                Array.Copy(buffer, bufpos - len + 1, ret, 0, len);
            else
            {
                Array.Copy(buffer, bufsize - (len - bufpos - 1), ret, 0, len - bufpos - 1);
                Array.Copy(buffer, 0, ret, len - bufpos - 1, bufpos + 1);
            }
            
            return ret;
        }
        
        /// <summary> Reset buffer when finished.</summary>
        public void  Done()
        {
            // Until ReInit reallocates the arrays, reads and position properties cannot be used.
            nextCharBuf = null;
            buffer = null;
            bufline = null;
            bufcolumn = null;
        }
        
        /// <summary> Method to adjust line and column numbers for the start of a token.</summary>
        public void  adjustBeginLineColumn(int newLine, int newCol)
        {
            int start = tokenBegin;
            int len;
            
            if (bufpos >= tokenBegin)
            {
                // Counts the token plus chars pushed back with backup, measured across the wrap
                // when bufpos is below tokenBegin.
                len = bufpos - tokenBegin + inBuf + 1;
            }
            else
            {
                len = bufsize - tokenBegin + bufpos + 1 + inBuf;
            }
            
            int i = 0, j = 0, k = 0;
            int nextColDiff = 0, columnDiff = 0;
            
            while (i < len && bufline[j = start % bufsize] == bufline[k = ++start % bufsize])
            {
                bufline[j] = newLine;
                nextColDiff = columnDiff + bufcolumn[k] - bufcolumn[j];
                bufcolumn[j] = newCol + columnDiff;
                columnDiff = nextColDiff;
                i++;
            }
            
            if (i < len)
            {
                bufline[j] = newLine++;
                bufcolumn[j] = newCol + columnDiff;
                
                while (i++ < len)
                {
                    if (bufline[j = start % bufsize] != bufline[++start % bufsize])
                        bufline[j] = newLine++;
                    else
                        bufline[j] = newLine;
                }
            }
            
            // Later reads continue counting from the last slot touched.
            line = bufline[j];
            column = bufcolumn[j];
        }
    }
}
