// Stand-in for the ADODB COM interop assembly: the OLE DB schema rowsets that Connection.OpenSchema
// returns, computed from PostgreSQL's catalogue with the columns (in OLE DB's order) and the
// restriction columns OLE DB defines for each kind. With an Oracle provider the names are folded to
// upper case, as Oracle's dictionary shows unquoted names.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace ADODB
{
    internal static class SchemaRowsets
    {
        private const string RELATION = " from pg_class c join pg_namespace n on n.oid = c.relnamespace";

        private const string RULE = "case {0} when 'c' then 'CASCADE' when 'n' then 'SET NULL' when 'd' then 'SET DEFAULT' else 'NO ACTION' end";

        /// <summary>Builds the rowset's query; each restriction given (a string or number) becomes
        /// a parameter in values.</summary>
        internal static string query(int schema, object[] restrictions, bool upper, List<object> values)
        {
            string[] restrictionColumns;
            string select;
            string order;
            switch (schema)
            {
                case (int)SchemaEnum.adSchemaCatalogs:
                    restrictionColumns = new string[] { "CATALOG_NAME" };
                    select = "select d.datname::text as \"CATALOG_NAME\", shobj_description(d.oid, 'pg_database') as \"DESCRIPTION\" from pg_database d where not d.datistemplate";
                    order = "\"CATALOG_NAME\"";
                    break;
                case (int)SchemaEnum.adSchemaSchemata:
                    restrictionColumns = new string[] { "CATALOG_NAME", "SCHEMA_NAME", "SCHEMA_OWNER" };
                    // SCHEMATA stops at SCHEMA_OWNER; OLE DB's DEFAULT_CHARACTER_SET_CATALOG,
                    // DEFAULT_CHARACTER_SET_SCHEMA and DEFAULT_CHARACTER_SET_NAME columns are
                    // absent.
                    select = "select current_database()::text as \"CATALOG_NAME\", F(n.nspname) as \"SCHEMA_NAME\", F(r.rolname) as \"SCHEMA_OWNER\" from pg_namespace n join pg_roles r on r.oid = n.nspowner where n.nspname not like 'pg\\_toast%' and n.nspname not like 'pg\\_temp%'";
                    order = "\"CATALOG_NAME\", \"SCHEMA_NAME\"";
                    break;
                case (int)SchemaEnum.adSchemaTables:
                    restrictionColumns = new string[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" };
                    // TABLES stops at DESCRIPTION; OLE DB's TABLE_PROPID, DATE_CREATED and
                    // DATE_MODIFIED columns are absent.
                    select = "select current_database()::text as \"TABLE_CATALOG\", F(n.nspname) as \"TABLE_SCHEMA\", F(c.relname) as \"TABLE_NAME\", "
                        + "case when c.relkind in ('v', 'm') then 'VIEW' when n.nspname in ('pg_catalog', 'information_schema') then 'SYSTEM TABLE' else 'TABLE' end as \"TABLE_TYPE\", "
                        + "null::text as \"TABLE_GUID\", obj_description(c.oid, 'pg_class') as \"DESCRIPTION\""
                        + RELATION + " where c.relkind in ('r', 'p', 'v', 'm') and n.nspname not like 'pg\\_toast%'";
                    order = "\"TABLE_TYPE\", \"TABLE_CATALOG\", \"TABLE_SCHEMA\", \"TABLE_NAME\"";
                    break;
                case (int)SchemaEnum.adSchemaViews:
                    restrictionColumns = new string[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME" };
                    // CHECK_OPTION and IS_UPDATABLE are false for every view, including views
                    // PostgreSQL can update; OLE DB's DATE_CREATED and DATE_MODIFIED columns are
                    // absent.
                    select = "select current_database()::text as \"TABLE_CATALOG\", F(n.nspname) as \"TABLE_SCHEMA\", F(c.relname) as \"TABLE_NAME\", "
                        + "pg_get_viewdef(c.oid) as \"VIEW_DEFINITION\", false as \"CHECK_OPTION\", false as \"IS_UPDATABLE\", obj_description(c.oid, 'pg_class') as \"DESCRIPTION\""
                        + RELATION + " where c.relkind in ('v', 'm') and n.nspname not in ('pg_catalog', 'information_schema')";
                    order = "\"TABLE_CATALOG\", \"TABLE_SCHEMA\", \"TABLE_NAME\"";
                    break;
                case (int)SchemaEnum.adSchemaColumns:
                    restrictionColumns = new string[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "COLUMN_NAME" };
                    // Only part of OLE DB's COLUMNS layout is returned: COLUMN_GUID,
                    // COLUMN_PROPID, TYPE_GUID, CHARACTER_OCTET_LENGTH, DATETIME_PRECISION and the
                    // character set, collation and domain columns are absent, so ordinals differ
                    // from a real provider's and fields are best read by name.
                    select = "select current_database()::text as \"TABLE_CATALOG\", F(n.nspname) as \"TABLE_SCHEMA\", F(c.relname) as \"TABLE_NAME\", F(a.attname) as \"COLUMN_NAME\", "
                        + "a.attnum::int as \"ORDINAL_POSITION\", a.atthasdef as \"COLUMN_HASDEFAULT\", pg_get_expr(d.adbin, d.adrelid) as \"COLUMN_DEFAULT\", "
                        + "(case when a.attnotnull then 0 else 96 end)::int as \"COLUMN_FLAGS\", not a.attnotnull as \"IS_NULLABLE\", "
                        + "(case t.typname when 'int2' then 2 when 'int4' then 3 when 'float4' then 4 when 'float8' then 5 when 'bool' then 11 when 'int8' then 20 "
                        + "when 'bytea' then 128 when 'numeric' then 131 when 'date' then 133 when 'time' then 134 when 'timestamp' then 135 when 'timestamptz' then 135 else 129 end)::int as \"DATA_TYPE\", "
                        + "(case when t.typname in ('varchar', 'bpchar') and a.atttypmod > 4 then a.atttypmod - 4 end)::int as \"CHARACTER_MAXIMUM_LENGTH\", "
                        + "(case when t.typname = 'numeric' and a.atttypmod > 4 then ((a.atttypmod - 4) >> 16) when t.typname = 'int2' then 5 when t.typname = 'int4' then 10 when t.typname = 'int8' then 19 end)::int as \"NUMERIC_PRECISION\", "
                        + "(case when t.typname = 'numeric' and a.atttypmod > 4 then ((a.atttypmod - 4) & 65535) when t.typname in ('int2', 'int4', 'int8') then 0 end)::int as \"NUMERIC_SCALE\", "
                        + "col_description(c.oid, a.attnum) as \"DESCRIPTION\""
                        + RELATION + " join pg_attribute a on a.attrelid = c.oid and a.attnum > 0 and not a.attisdropped join pg_type t on t.oid = a.atttypid "
                        + "left join pg_attrdef d on d.adrelid = c.oid and d.adnum = a.attnum where c.relkind in ('r', 'p', 'v', 'm')";
                    order = "\"TABLE_CATALOG\", \"TABLE_SCHEMA\", \"TABLE_NAME\", \"ORDINAL_POSITION\"";
                    break;
                case (int)SchemaEnum.adSchemaPrimaryKeys:
                    restrictionColumns = new string[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME" };
                    // COLUMN_GUID and COLUMN_PROPID are absent, so ORDINAL and PK_NAME sit two
                    // places earlier than in OLE DB's PRIMARY_KEYS rowset.
                    select = "select current_database()::text as \"TABLE_CATALOG\", F(n.nspname) as \"TABLE_SCHEMA\", F(c.relname) as \"TABLE_NAME\", F(a.attname) as \"COLUMN_NAME\", "
                        + "k.ord::int as \"ORDINAL\", F(con.conname) as \"PK_NAME\""
                        + RELATION + " join pg_constraint con on con.conrelid = c.oid and con.contype = 'p' cross join lateral unnest(con.conkey) with ordinality k(attnum, ord) "
                        + "join pg_attribute a on a.attrelid = c.oid and a.attnum = k.attnum";
                    order = "\"TABLE_CATALOG\", \"TABLE_SCHEMA\", \"TABLE_NAME\", \"ORDINAL\"";
                    break;
                case (int)SchemaEnum.adSchemaForeignKeys:
                    restrictionColumns = new string[] { "PK_TABLE_CATALOG", "PK_TABLE_SCHEMA", "PK_TABLE_NAME", "FK_TABLE_CATALOG", "FK_TABLE_SCHEMA", "FK_TABLE_NAME" };
                    // The PK and FK COLUMN_GUID and COLUMN_PROPID columns of OLE DB's FOREIGN_KEYS
                    // rowset are absent, which shifts every column from FK_TABLE_CATALOG on
                    // against that layout.
                    select = "select current_database()::text as \"PK_TABLE_CATALOG\", F(pn.nspname) as \"PK_TABLE_SCHEMA\", F(pc.relname) as \"PK_TABLE_NAME\", F(pa.attname) as \"PK_COLUMN_NAME\", "
                        + "current_database()::text as \"FK_TABLE_CATALOG\", F(fn.nspname) as \"FK_TABLE_SCHEMA\", F(fc.relname) as \"FK_TABLE_NAME\", F(fa.attname) as \"FK_COLUMN_NAME\", "
                        + "k.ord::int as \"ORDINAL\", " + string.Format(RULE, "con.confupdtype") + " as \"UPDATE_RULE\", " + string.Format(RULE, "con.confdeltype") + " as \"DELETE_RULE\", "
                        + "F((select u.conname from pg_constraint u where u.conrelid = con.confrelid and u.conindid = con.conindid and u.contype in ('p', 'u') limit 1)) as \"PK_NAME\", "
                        + "F(con.conname) as \"FK_NAME\", (case when not con.condeferrable then 3 when con.condeferred then 1 else 2 end)::int as \"DEFERRABILITY\" "
                        + "from pg_constraint con cross join lateral unnest(con.conkey, con.confkey) with ordinality k(fkatt, pkatt, ord) "
                        + "join pg_class fc on fc.oid = con.conrelid join pg_namespace fn on fn.oid = fc.relnamespace join pg_attribute fa on fa.attrelid = fc.oid and fa.attnum = k.fkatt "
                        + "join pg_class pc on pc.oid = con.confrelid join pg_namespace pn on pn.oid = pc.relnamespace join pg_attribute pa on pa.attrelid = pc.oid and pa.attnum = k.pkatt "
                        + "where con.contype = 'f'";
                    order = "\"FK_TABLE_CATALOG\", \"FK_TABLE_SCHEMA\", \"FK_TABLE_NAME\", \"FK_NAME\", \"ORDINAL\"";
                    break;
                case (int)SchemaEnum.adSchemaIndexes:
                    restrictionColumns = new string[] { "TABLE_CATALOG", "TABLE_SCHEMA", "INDEX_NAME", "TYPE", "TABLE_NAME" };
                    // TYPE and COLLATION are the same constant for every index and column,
                    // whatever its access method or sort order, and OLE DB's NULLS, CARDINALITY,
                    // PAGES, FILTER_CONDITION and similar columns are absent.
                    select = "select current_database()::text as \"TABLE_CATALOG\", F(n.nspname) as \"TABLE_SCHEMA\", F(c.relname) as \"TABLE_NAME\", "
                        + "current_database()::text as \"INDEX_CATALOG\", F(n.nspname) as \"INDEX_SCHEMA\", F(ic.relname) as \"INDEX_NAME\", "
                        + "i.indisprimary as \"PRIMARY_KEY\", i.indisunique as \"UNIQUE\", i.indisclustered as \"CLUSTERED\", 1 as \"TYPE\", "
                        + "coalesce((select substr(o, 12)::int from unnest(ic.reloptions) o where o like 'fillfactor=%'), 0) as \"FILL_FACTOR\", "
                        + "k.ord::int as \"ORDINAL_POSITION\", F(a.attname) as \"COLUMN_NAME\", 1 as \"COLLATION\""
                        + RELATION + " join pg_index i on i.indrelid = c.oid join pg_class ic on ic.oid = i.indexrelid "
                        + "cross join lateral unnest(i.indkey::int2[]) with ordinality k(attnum, ord) join pg_attribute a on a.attrelid = c.oid and a.attnum = k.attnum "
                        + "where n.nspname not in ('pg_catalog', 'information_schema') and n.nspname not like 'pg\\_toast%'";
                    order = "\"UNIQUE\", \"TYPE\", \"INDEX_CATALOG\", \"INDEX_SCHEMA\", \"INDEX_NAME\", \"ORDINAL_POSITION\"";
                    break;
                case (int)SchemaEnum.adSchemaTableConstraints:
                    restrictionColumns = new string[] { "CONSTRAINT_CATALOG", "CONSTRAINT_SCHEMA", "CONSTRAINT_NAME", "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "CONSTRAINT_TYPE" };
                    select = "select current_database()::text as \"CONSTRAINT_CATALOG\", F(n.nspname) as \"CONSTRAINT_SCHEMA\", F(con.conname) as \"CONSTRAINT_NAME\", "
                        + "current_database()::text as \"TABLE_CATALOG\", F(n.nspname) as \"TABLE_SCHEMA\", F(c.relname) as \"TABLE_NAME\", "
                        + "case con.contype when 'p' then 'PRIMARY KEY' when 'u' then 'UNIQUE' when 'f' then 'FOREIGN KEY' else 'CHECK' end as \"CONSTRAINT_TYPE\", "
                        + "con.condeferrable as \"IS_DEFERRABLE\", con.condeferred as \"INITIALLY_DEFERRED\", obj_description(con.oid, 'pg_constraint') as \"DESCRIPTION\""
                        + RELATION + " join pg_constraint con on con.conrelid = c.oid where con.contype in ('p', 'u', 'f', 'c') and n.nspname not in ('pg_catalog', 'information_schema')";
                    order = "\"CONSTRAINT_CATALOG\", \"CONSTRAINT_SCHEMA\", \"CONSTRAINT_NAME\"";
                    break;
                default:
                    throw new COMException("Object or provider is not capable of performing requested operation.");
            }
            if (restrictions.Length > restrictionColumns.Length)
                throw new COMException("Arguments are of the wrong type, are out of acceptable range, or are in conflict with one another.");

            // With upper set, every name is folded, quoted mixed-case names too, whereas Oracle's
            // dictionary keeps the case of a quoted name.
            StringBuilder sql = new StringBuilder("select * from (").Append(select.Replace("F(", upper ? "upper(" : "(")).Append(") r where true");
            for (int i = 0; i < restrictions.Length; i++)
            {
                object restriction = restrictions[i];
                // Only strings and numbers restrict; null, Missing and other objects leave the column open.
                if (restriction is string || (restriction != null && restriction.GetType().IsPrimitive))
                {
                    sql.Append(" and \"").Append(restrictionColumns[i]).Append("\"::text = @p").Append(values.Count).Append("::text");
                    values.Add(Convert.ToString(restriction));
                }
            }
            return sql.Append(" order by ").Append(order).ToString();
        }
    }
}
