/*
 * Describes one data file of a tablespace: its name literal, an initial size with a unit, a reuse
 * flag and an attached AutoExtend. populateToModel adds a new container to the tablespace and sets
 * the container's device name and initial size in kilobytes. It then passes that container to the
 * AutoExtend, which fills in the extent and maximum sizes. The AutoExtend field starts null, so
 * Autoextend must be assigned before populateToModel or ToString is called.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
    using System;

    using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

    internal class FileSpec
    {
        /* Define throughout the symbol table creation phase because of fuzziness in four different ways in
    * a DDL implicitly containing a data file.
    */
        virtual internal LiteralText Filename
        {
            get
            {
                return filename;
            }

            set
            {
                this.filename = value;
            }

        }
        virtual internal AutoExtend Autoextend
        {
            get
            {
                return autoExtend;
            }

            set
            {
                this.autoExtend = value;
            }

        }
        virtual internal int Size
        {
            get
            {
                return size;
            }

        }
        virtual internal char Unit
        {
            get
            {
                return unit;
            }

        }
        virtual internal bool Reuse
        {
            get
            {
                return reuse;
            }

        }
        public const System.String FILENAME = "SYS_DATAFILE";
        public const int FILESIZE = 500;
        public const char FILESIZEUNIT = 'K';
        public const bool FILEREUSABLE = false;

        private int size;
        private char unit;
        private bool reuse;
        private LiteralText filename;
        private AutoExtend autoExtend;


        internal FileSpec(LiteralText filename, int size, char unit, bool reuse)
        {
            this.unit = unit;
            this.size = size;
            this.reuse = reuse;
            this.filename = filename;
            this.autoExtend = null;
        }

        internal virtual bool compareDataFileName(LiteralText filename)
        {
            return Filename.compareLiteralText(filename);
        }

        internal virtual void populateToModel(ITableSpace iTableSpace)
        {
            IContainer iContainer = iTableSpace.addContainer();
            // Device gets the literal's token image after filterConsecutiveSingleQuotes, which is
            // the same text ToString prints.
            iContainer.Device = ParserInfo.filterConsecutiveSingleQuotes((Filename.getLiteralText()).image);
            // This is the same conversion AutoExtend uses: 'k' or 'K' keeps Size as it is, and any
            // other unit multiplies it by 1024. For example, 500 'K' gives 500 and 2 'M' gives
            // 2048.
            if (Unit == 'k' || Unit == 'K')
                iContainer.InitSize = Size;
            else
                iContainer.InitSize = Size * 1024;

            // Runs after the container has been created, so the AutoExtend writes ExtentSize and
            // MaxSize onto this same new container.
            Autoextend.populateToModel(iContainer);
        }

        public override System.String ToString()
        {
            System.String buf = "Device: " + ParserInfo.filterConsecutiveSingleQuotes((Filename.getLiteralText()).image);
            buf += " (Initial Size: ";
            if (Unit == 'k' || Unit == 'K')
                buf += Size.ToString();
            else
                buf += (Size * 1024).ToString();
            buf += "K";

            // The reuse flag appears only in this text; populateToModel does not write it to the
            // container.
            if (Reuse)
                buf += ", reusable";

            buf += ", " + Autoextend.ToString();

            return buf + ")";
        }
    }
}
