/*
 * Holds the autoextend settings of a data file: an on/off flag, a next-extent size and a maximum
 * size, each with its own unit character. populateToModel writes the two sizes into a model
 * container in kilobytes, and ToString renders the same converted values as text. A unit of 'k' or
 * 'K' keeps the number as it is. Any other unit character multiplies it by 1024, so 4 with 'M'
 * becomes 4096.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
    using System;

    using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

    internal class AutoExtend
    {
        virtual internal bool AutoExtendOn
        {
            get
            {
                return on;
            }

            set
            {
                on = value;
            }

        }
        virtual internal int NextSize
        {
            get
            {
                return nextSize;
            }

            set
            {
                nextSize = value;
            }

        }
        virtual internal char NextSizeUnit
        {
            get
            {
                return nextSizeUnit;
            }

            set
            {
                nextSizeUnit = value;
            }

        }
        virtual internal int MaxSize
        {
            get
            {
                return maxSize;
            }

            set
            {
                maxSize = value;
            }

        }
        virtual internal char MaxSizeUnit
        {
            get
            {
                return maxSizeUnit;
            }

            set
            {
                maxSizeUnit = value;
            }

        }

        public const int NEXTSIZE = 2;
        public const char NEXTSIZEUNIT = 'K';
        /// <summary>
        /// MAXSIZE has the same value, -1, as UNLIMITEDMAXSIZE.
        /// </summary>
        public const int MAXSIZE = - 1;
        public const char MAXSIZEUNIT = 'K';
        public const int UNLIMITEDMAXSIZE = - 1;

        private bool on;
        private int nextSize;
        private char nextSizeUnit;
        private int maxSize;
        private char maxSizeUnit;


        /// <summary>
        /// A new instance always starts switched on; AutoExtendOn has to be set to false afterwards
        /// to describe a disabled clause.
        /// </summary>
        internal AutoExtend(int nextSize, char nextSizeUnit, int maxSize, char maxSizeUnit)
        {
            this.on = true;
            this.nextSize = nextSize;
            this.nextSizeUnit = nextSizeUnit;
            this.maxSize = maxSize;
            this.maxSizeUnit = maxSizeUnit;
        }

        /// <summary>
        /// Copies both sizes into the container in kilobytes, and the unit check ignores case. For
        /// example, NextSize 2 with 'K' stores 2, while NextSize 2 with 'M' stores 2048.
        /// </summary>
        internal virtual void populateToModel(IContainer iContainer)
        {
            if (AutoExtendOn)
            {
                if (NextSizeUnit == 'k' || NextSizeUnit == 'K')
                    iContainer.ExtentSize = NextSize;
                else
                    iContainer.ExtentSize = NextSize * 1024;
                if (MaxSizeUnit == 'k' || MaxSizeUnit == 'K')
                    iContainer.MaxSize = MaxSize;
                else
                    iContainer.MaxSize = MaxSize * 1024;
            }
            else
            {
                // When switched off, zero is written to both container sizes whatever values the
                // fields still hold.
                iContainer.ExtentSize = 0;
                iContainer.MaxSize = 0;
            }
        }

        /// <summary>
        /// Uses the same conversion as populateToModel, so the text always shows kilobytes followed
        /// by K. For example, next size 1 with 'M' prints "next size 1024K". When switched off it
        /// prints fixed zero sizes instead of the field values.
        /// </summary>
        public override System.String ToString()
        {
            System.String buf = "Auto Extend ";
            if (AutoExtendOn)
            {
                buf += "On: ";
                buf += "next size ";
                if (NextSizeUnit == 'k' || NextSizeUnit == 'K')
                    buf += NextSize.ToString();
                else
                    buf += (NextSize * 1024).ToString();
                buf += "K";
                buf += ", max size ";
                if (MaxSizeUnit == 'k' || MaxSizeUnit == 'K')
                    buf += MaxSize.ToString();
                else
                    buf += (MaxSize * 1024).ToString();
                buf += "K";
            }
            else
            {
                buf += "Off: ";
                buf += "next size 0K";
                buf += ", max size 0K";
            }
            return buf;
        }
    }
}
