/*
 * Describes a DB2 stored procedure. The base class keeps the name and text, and this class adds
 * language, parameter style, external and Java class names, two flags and an ordered parameter
 * list. InitBlock runs from the constructor after the base constructor. It sets the language to C
 * and the parameter style to UDB_DB2DARI, and it creates the list. The other string fields start
 * empty, and both flags start false.
 */
using System;
using System.Collections;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
    public class DB2StoredProcedure : BaseStoredProcedure
    {
        virtual public IEnumerator ParameterElements
        {
            get
            {
                // Enumerates the live list, so calling addParameters during enumeration makes the
                // next MoveNext throw InvalidOperationException.
                return this.vParamList.GetEnumerator();
            }
        }
        virtual public string Language
        {
            get
            {
                return language;
            }
            set
            {
                // Any string is accepted; nothing checks it against ILanguageEnum_Fields.
                language = value;
            }
        }
        virtual public bool Deterministic
        {
            get
            {
                return isDeterministic;
            }
            set
            {
                isDeterministic = value;
            }
        }
        virtual public bool ReturnNull
        {
            get
            {
                return returnedNull;
            }
            set
            {
                returnedNull = value;
            }
        }
        virtual public string ExternalName
        {
            get
            {
                return externalName;
            }
            set
            {
                externalName = value;
            }
        }
        virtual public string ParameterStyle
        {
            get
            {
                return parameterStyle;
            }
            set
            {
                parameterStyle = value;
            }
        }
        virtual public string JavaClassName
        {
            get
            {
                return javaClassName;
            }
            set
            {
                javaClassName = value;
            }
        }
        private bool returnedNull = false;
        private bool isDeterministic = false;
        private string externalName = "";
        private string returnType = "";
        private string language;
        private string javaClassName = "";
        private string parameterStyle;
        private System.Collections.ArrayList vParamList;
        private void InitBlock()
        {
            this.language = ILanguageEnum_Fields.C_LANGUAGE;
            parameterStyle = IParameterStyleEnum_Fields.UDB_DB2DARI;
            // The 10 is only the initial capacity; the list grows as more parameters are added.
            vParamList = new System.Collections.ArrayList(10);
        }
        public struct IParameterStyleEnum_Fields
        {
            public static readonly System.String MVS_DB2SQL = "DB2SQL";
            public static readonly System.String MVS_GENERAL = "GENERAL";
            public static readonly System.String MVS_GENERAL_WITH_NULLS = "GENERAL WITH NULLS";
            /// <summary>
            /// Same text as MVS_GENERAL, so a ParameterStyle of "GENERAL" does not tell the two
            /// apart.
            /// </summary>
            public static readonly System.String UDB_DB2DARI = "GENERAL";
            public static readonly System.String UDB_DB2GENRL = "DB2GENRL";
        }

        public struct ILanguageEnum_Fields
        {
            public static readonly System.String C_LANGUAGE = "C";
            public static readonly System.String JAVA_LANGUAGE = "JAVA";
        }
        /// <summary>
        /// Without InitBlock here, the list would be null and addParameters would throw
        /// NullReferenceException.
        /// </summary>
        public DB2StoredProcedure(string spName, string spText) : base(spName, spText)
        {
            InitBlock();
        }
        public virtual void  addParameters( Parameters param)
        {
            // Parameters keep the order they were added in; a null is stored as it is.
            vParamList.Add(param);
        }
    }
}
