-- Stand-in for a DB2 Universal Database server's catalog views (SYSCAT), for the add-in's DB2 UDB
-- reader (DB261Schema) running through the ADODB replacement against PostgreSQL.
-- Run it once in the PostgreSQL database the ADODB replacement connects to (see README):
--   psql -d <database> -f stubs/DB2UDBCatalog.sql
-- It creates the schema syscat with views of the catalog names and columns that the reader and
-- the wizard query. Every row is computed from PostgreSQL's own catalogue: each PostgreSQL
-- schema that holds the user's objects is a DB2 schema, names show in upper case, as DB2 keeps
-- unquoted names, and PostgreSQL's tablespaces are DB2's. The ADODB replacement turns CHAR(x),
-- LONG_VARCHAR(x) and a bare DEFAULT in a select list into PostgreSQL's forms
-- (Connection.db2Dialect).

set client_min_messages = warning;
create schema if not exists syscat;
set search_path = syscat, pg_catalog;

-- The schemas that count as DB2 schemas: all but PostgreSQL's own and the stand-ins' (dm_...).
create or replace view syscat.dm_schemas as
   select n.oid, upper(n.nspname) as schemaname
   from pg_namespace n
   where n.nspname not in ('pg_catalog', 'information_schema', 'syscat', 'sysibm')
     and n.nspname not like 'pg\_toast%' and n.nspname not like 'pg\_temp%' and n.nspname not like 'dm\_%';

-- SQL text with its names in upper case, as DB2 folds them; string literals stay as written.
create or replace function syscat.dm_upper(sql text) returns text language sql immutable as $$
   select string_agg(case when n % 2 = 1 then upper(p) else p end, '''' order by n) from regexp_split_to_table(sql, '''') with ordinality x(p, n)
$$;

-- Tablespace of a relation (0 is the database's default tablespace).
create or replace function syscat.dm_tablespace(spc oid) returns text language sql stable as $$
   select upper(t.spcname::text) from pg_tablespace t
   where t.oid = case when spc = 0 then (select d.dattablespace from pg_database d where d.datname = current_database()) else spc end
$$;

-- A PostgreSQL type (with its modifier, -1 for none) as DB2's TYPESCHEMA, TYPENAME, LENGTH, SCALE
-- and CODEPAGE (0 for binary and non-character data). A domain is a distinct type of its schema.
create or replace function syscat.dm_type(typid oid, typmod int)
   returns table (typeschema text, typename text, length int, scale int, codepage int) language sql stable as $$
   select case when t.typtype = 'd' then upper(n.nspname) else 'SYSIBM' end,
          case when t.typtype = 'd' then upper(t.typname)
               else case t.typname when 'int2' then 'SMALLINT' when 'bool' then 'SMALLINT' when 'int4' then 'INTEGER' when 'int8' then 'BIGINT'
                                   when 'numeric' then 'DECIMAL' when 'float4' then 'REAL' when 'float8' then 'DOUBLE'
                                   when 'bpchar' then 'CHARACTER' when 'varchar' then 'VARCHAR' when 'text' then 'LONG VARCHAR'
                                   when 'date' then 'DATE' when 'time' then 'TIME' when 'timestamp' then 'TIMESTAMP' when 'timestamptz' then 'TIMESTAMP'
                                   when 'bytea' then 'BLOB' else upper(t.typname) end end,
          (case when t.typname in ('bpchar', 'varchar') then case when typmod > 4 then typmod - 4 else 32672 end
                when t.typname = 'numeric' then case when typmod > 4 then (typmod - 4) >> 16 else 31 end
                when t.typname = 'text' then 32700 when t.typname = 'bytea' then 1048576
                when t.typname in ('timestamp', 'timestamptz') then 10 when t.typname = 'bool' then 2
                else greatest(t.typlen, 0) end)::int,
          (case when t.typname = 'numeric' and typmod > 4 then (typmod - 4) & 65535 else 0 end)::int,
          (case when t.typcategory = 'S' then (select case pg_encoding_to_char(d.encoding) when 'UTF8' then 1208 when 'LATIN1' then 819 else 1252 end
                                               from pg_database d where d.datname = current_database()) else 0 end)::int
   from pg_type t join pg_namespace n on n.oid = t.typnamespace
   where t.oid = typid
$$;

create or replace view syscat.tablespaces as
   select upper(t.spcname::text) as tbspace, r.rolname::text as definer, null::timestamp as create_time, t.oid::int as tbspaceid,
          'S' as tbspacetype, 'A' as datatype, 1 as extentsize, current_setting('effective_io_concurrency')::int as prefetchsize,
          null::float8 as overhead, null::float8 as transferrate, current_setting('block_size')::int as pagesize, 1 as dbpgname,
          1 as bufferpoolid, shobj_description(t.oid, 'pg_tablespace') as remarks
   from pg_tablespace t join pg_roles r on r.oid = t.spcowner;

-- PostgreSQL has one buffer pool, its shared buffers.
create or replace view syscat.bufferpools as
   select 'SHARED_BUFFERS'::text as bpname, 1 as bufferpoolid, 1 as dbpgname,
          (select setting::int from pg_settings where name = 'shared_buffers') as npages, current_setting('block_size')::int as pagesize,
          'N' as estore, 0 as numblockpages, 0 as blocksize;

-- Keys and constraints of the user's tables, with their columns in key order.
create or replace view syscat.dm_constraints as
   select s.schemaname as tabschema, upper(c.relname) as tabname, c.oid as relid, con.oid as conid, upper(con.conname) as constname,
          con.contype, con.conindid, con.confrelid, con.confdeltype, con.confupdtype,
          array_length(con.conkey, 1) as colcount,
          (select string_agg(upper(a.attname), ' ' order by k.n) from unnest(con.conkey) with ordinality k(attnum, n)
           join pg_attribute a on a.attrelid = con.conrelid and a.attnum = k.attnum) as colnames,
          (select string_agg(upper(a.attname), ' ' order by k.n) from unnest(con.confkey) with ordinality k(attnum, n)
           join pg_attribute a on a.attrelid = con.confrelid and a.attnum = k.attnum) as refcolnames,
          obj_description(con.oid, 'pg_constraint') as remarks
   from syscat.dm_schemas s
   join pg_class c on c.relnamespace = s.oid
   join pg_constraint con on con.conrelid = c.oid and con.contype in ('p', 'u', 'f', 'c');

create or replace view syscat.tables as
   select s.schemaname as tabschema, upper(c.relname) as tabname, r.rolname::text as definer,
          case when c.relkind in ('v', 'm') then 'V' else 'T' end as type, 'N' as status,
          null::text as base_tabschema, null::text as base_tabname, null::timestamp as create_time, null::timestamp as stats_time,
          (select count(*) from pg_attribute a where a.attrelid = c.oid and a.attnum > 0 and not a.attisdropped)::int as colcount,
          c.oid::bigint as tableid, c.oid::bigint as tbspaceid, c.reltuples::bigint as card, c.relpages::bigint as npages, c.relpages::bigint as fpages,
          case when c.relkind in ('v', 'm') then null else syscat.dm_tablespace(c.reltablespace) end as tbspace,
          null::text as index_tbspace, null::text as long_tbspace,
          (select count(*) from pg_constraint f where f.conrelid = c.oid and f.contype = 'f')::int as parents,
          (select count(*) from pg_constraint f where f.confrelid = c.oid and f.contype = 'f')::int as children,
          (select count(*) from pg_constraint f where f.conrelid = c.oid and f.confrelid = c.oid and f.contype = 'f')::int as selfrefs,
          coalesce((select array_length(p.conkey, 1) from pg_constraint p where p.conrelid = c.oid and p.contype = 'p'), 0)::int as keycolumns,
          (select p.conindid::bigint from pg_constraint p where p.conrelid = c.oid and p.contype = 'p') as keyindexid,
          (select count(*) from pg_constraint u where u.conrelid = c.oid and u.contype = 'u')::int as keyunique,
          (select count(*) from pg_constraint k where k.conrelid = c.oid and k.contype = 'c')::int as checkcount,
          obj_description(c.oid, 'pg_class') as remarks
   from syscat.dm_schemas s
   join pg_class c on c.relnamespace = s.oid and c.relkind in ('r', 'p', 'v', 'm')
   join pg_roles r on r.oid = c.relowner;

-- COLNO counts from 0; KEYSEQ is the place in the primary key; an identity column (or one taking
-- a sequence's next value) is generated by default and has no DEFAULT text.
create or replace view syscat.columns as
   select s.schemaname as tabschema, upper(c.relname) as tabname, upper(a.attname) as colname,
          (row_number() over (partition by c.oid order by a.attnum) - 1)::int as colno,
          ty.typeschema, ty.typename, ty.length, ty.scale,
          case when ident then null else regexp_replace(pg_get_expr(d.adbin, d.adrelid), '::[a-z ]+(\([0-9, ]+\))?(\[\])?$', '') end as "default",
          case when a.attnotnull then 'N' else 'Y' end as nulls, ty.codepage, 'Y' as logged, 'N' as compact,
          coalesce((select st.avg_width from pg_stats st where st.schemaname = s2.nspname and st.tablename = c.relname and st.attname = a.attname), -1)::int as avgcollen,
          (select k.n from pg_constraint p, unnest(p.conkey) with ordinality k(attnum, n) where p.conrelid = c.oid and p.contype = 'p' and k.attnum = a.attnum)::int as keyseq,
          0 as inline_length, case when ident then 'Y' else 'N' end as identity,
          case when ident then 'D' when a.attgenerated = 's' then 'A' else ' ' end as generated,
          case when a.attgenerated = 's' then pg_get_expr(d.adbin, d.adrelid) end as text,
          null::text as source_tabname,
          col_description(c.oid, a.attnum) as remarks
   from syscat.dm_schemas s
   join pg_namespace s2 on s2.oid = s.oid
   join pg_class c on c.relnamespace = s.oid and c.relkind in ('r', 'p', 'v', 'm')
   join pg_attribute a on a.attrelid = c.oid and a.attnum > 0 and not a.attisdropped
   left join pg_attrdef d on d.adrelid = c.oid and d.adnum = a.attnum
   cross join lateral syscat.dm_type(a.atttypid, a.atttypmod) ty
   cross join lateral (select a.attidentity <> '' or coalesce(pg_get_expr(d.adbin, d.adrelid) like 'nextval(%', false) as ident) i;

-- COLNAMES is DB2's "+A-B": each column with + (ascending) or - (descending) before it. The
-- rows of a table come together.
create or replace view syscat.indexes as
   select s.schemaname as indschema, upper(ic.relname) as indname, s.schemaname as tabschema, upper(c.relname) as tabname,
          (select string_agg(case when i.indoption[k.n - 1] & 1 = 1 then '-' else '+' end || upper(pg_get_indexdef(i.indexrelid, k.n::int, true)), '' order by k.n)
           from generate_series(1, i.indnkeyatts) k(n)) as colnames,
          case when i.indisprimary then 'P' when i.indisunique then 'U' else 'D' end as uniquerule, 'N' as made_unique,
          i.indnkeyatts::int as colcount, (case when i.indisunique then i.indnkeyatts else -1 end)::int as unique_colcount,
          case when i.indisclustered then 'CLUS' else 'REG' end as indextype,
          (100 - coalesce((select substr(x, 12)::int from unnest(ic.reloptions) x where x like 'fillfactor=%'), 90))::int as pctfree,
          ic.oid::bigint as iid, obj_description(ic.oid, 'pg_class') as remarks
   from syscat.dm_schemas s
   join pg_class c on c.relnamespace = s.oid and c.relkind in ('r', 'p', 'm')
   join pg_index i on i.indrelid = c.oid
   join pg_class ic on ic.oid = i.indexrelid
   order by tabname, indname;

create or replace view syscat.tabconst as
   select constname, tabschema, tabname, case contype when 'c' then 'K' else upper(contype::text) end as type,
          'Y' as enforced, 'Y' as checkexistingdata, 'Y' as enablequeryopt, remarks
   from syscat.dm_constraints;

-- FK_COLNAMES and PK_COLNAMES hold the column names parted by spaces; the rules are A (no
-- action), R (restrict), C (cascade), N (set null).
create or replace view syscat.references as
   select k.constname, k.tabschema, k.tabname, k.tabschema as definer, upper(pk.conname) as refkeyname,
          rs.schemaname as reftabschema, upper(rc.relname) as reftabname, k.colcount,
          case k.confdeltype when 'c' then 'C' when 'n' then 'N' when 'r' then 'R' else 'A' end as deleterule,
          case k.confupdtype when 'r' then 'R' else 'A' end as updaterule,
          null::timestamp as create_time, k.colnames as fk_colnames, k.refcolnames as pk_colnames
   from syscat.dm_constraints k
   join pg_class rc on rc.oid = k.confrelid
   join syscat.dm_schemas rs on rs.oid = rc.relnamespace
   left join pg_constraint pk on pk.conrelid = k.confrelid and pk.conindid = k.conindid and pk.contype in ('p', 'u')
   where k.contype = 'f';

create or replace view syscat.checks as
   select constname, tabschema, tabname, tabschema as definer, null::timestamp as create_time,
          syscat.dm_upper(regexp_replace(regexp_replace(pg_get_constraintdef(conid), '^CHECK \((.*)\)( NO INHERIT)?$', '\1'), '::[a-z ]+(\([0-9, ]+\))?', '', 'g')) as text, 'C' as type
   from syscat.dm_constraints
   where contype = 'c';

-- The index that enforces a primary key or unique constraint.
create or replace view syscat.constdep as
   select k.constname, k.tabschema, k.tabname, 'I' as btype, k.tabschema as bschema, upper(ic.relname) as bname
   from syscat.dm_constraints k join pg_class ic on ic.oid = k.conindid
   where k.contype in ('p', 'u');

create or replace view syscat.datatypes as
   select s.schemaname as typeschema, upper(t.typname) as typename, r.rolname::text as definer,
          b.typeschema as sourceschema, b.typename as sourcename, 'T' as metatype, t.oid::int as typeid,
          b.length, b.scale, b.codepage, null::timestamp as create_time, obj_description(t.oid, 'pg_type') as remarks
   from syscat.dm_schemas s
   join pg_type t on t.typnamespace = s.oid and t.typtype = 'd'
   join pg_roles r on r.oid = t.typowner
   cross join lateral syscat.dm_type(t.typbasetype, t.typtypmod) b;

-- A view as DB2 keeps it: its whole CREATE VIEW statement, in one row. (The add-in's parser
-- does not take PostgreSQL's "FROM (A JOIN B ON ...)"; a view written with one is logged.)
create or replace view syscat.views as
   select s.schemaname as viewschema, upper(c.relname) as viewname, r.rolname::text as definer, 1 as seqno,
          case when 'check_option=local' = any(c.reloptions) then 'L' when 'check_option=cascaded' = any(c.reloptions) then 'C' else 'N' end as viewcheck,
          case when c.relkind = 'm' then 'Y' else 'N' end as readonly, 'Y' as valid, current_setting('search_path') as func_path,
          'CREATE VIEW ' || s.schemaname || '.' || upper(c.relname) || ' AS ' || syscat.dm_upper(rtrim(pg_get_viewdef(c.oid), ';')) as text
   from syscat.dm_schemas s
   join pg_class c on c.relnamespace = s.oid and c.relkind in ('v', 'm')
   join pg_roles r on r.oid = c.relowner;

create or replace view syscat.viewdep as
   select distinct s.schemaname as viewschema, upper(v.relname) as viewname, s.schemaname as definer,
          case when r.relkind in ('v', 'm') then 'V' else 'T' end as btype, upper(rn.nspname) as bschema, upper(r.relname) as bname
   from syscat.dm_schemas s
   join pg_class v on v.relnamespace = s.oid and v.relkind in ('v', 'm')
   join pg_rewrite w on w.ev_class = v.oid
   join pg_depend d on d.classid = 'pg_rewrite'::regclass and d.objid = w.oid and d.refclassid = 'pg_class'::regclass
   join pg_class r on r.oid = d.refobjid and r.oid <> v.oid
   join pg_namespace rn on rn.oid = r.relnamespace;

-- A trigger as DB2 keeps it: its CREATE TRIGGER statement, the function's body as the triggered
-- action. DB2 has one event a trigger: the first of PostgreSQL's.
create or replace view syscat.triggers as
   select s.schemaname as trigschema, upper(t.tgname) as trigname, s.schemaname as definer, s.schemaname as tabschema, upper(c.relname) as tabname,
          h.trigtime, h.trigevent, case when t.tgtype & 1 <> 0 then 'R' else 'S' end as granularity,
          case when t.tgenabled = 'D' then 'N' else 'Y' end as valid, null::timestamp as create_time, current_setting('search_path') as func_path,
          'CREATE TRIGGER ' || s.schemaname || '.' || upper(t.tgname) || ' '
             || case h.trigtime when 'B' then 'NO CASCADE BEFORE' when 'I' then 'INSTEAD OF' else 'AFTER' end || ' '
             || case h.trigevent when 'I' then 'INSERT' when 'D' then 'DELETE' else 'UPDATE' end || ' ON ' || s.schemaname || '.' || upper(c.relname)
             || case when t.tgtype & 1 = 0 then ' FOR EACH STATEMENT' when h.trigevent = 'I' then ' REFERENCING NEW AS NEW FOR EACH ROW'
                     when h.trigevent = 'D' then ' REFERENCING OLD AS OLD FOR EACH ROW' else ' REFERENCING OLD AS OLD NEW AS NEW FOR EACH ROW' end
             || ' MODE DB2SQL ' || btrim(p.prosrc, E' \n\t') as text,
          obj_description(t.oid, 'pg_trigger') as remarks
   from syscat.dm_schemas s
   join pg_class c on c.relnamespace = s.oid
   join pg_trigger t on t.tgrelid = c.oid and not t.tgisinternal
   join pg_proc p on p.oid = t.tgfoid
   cross join lateral (select case when t.tgtype & 2 <> 0 then 'B' when t.tgtype & 64 <> 0 then 'I' else 'A' end as trigtime,
                              case when t.tgtype & 4 <> 0 then 'I' when t.tgtype & 16 <> 0 then 'U' else 'D' end as trigevent) h;

-- Routines: PostgreSQL's procedures are DB2's; its functions (not trigger functions) are DB2
-- functions, external (ORIGIN E) but for those in SQL (Q). SPECIFICNAME is SQL and the oid.
create or replace view syscat.dm_routines as
   select s.schemaname as routineschema, upper(p.proname) as routinename, 'SQL' || p.oid as specificname, p.oid, p.prokind, p.proretset, p.prorettype,
          r.rolname::text as definer, p.pronargs::int as parm_count, case when p.provolatile = 'i' then 'Y' else 'N' end as deterministic,
          case when p.proisstrict then 'N' else 'Y' end as nullcall, upper(l.lanname) as language,
          case when p.probin is not null then p.probin || '!' || p.prosrc else s.schemaname || '.' || upper(p.proname) end as implementation,
          case when l.lanname = 'sql' then 'Q' else 'E' end as origin,
          case when p.provolatile = 'v' then 'M' else 'R' end as contains_sql, 'DB2SQL' as parm_style,
          obj_description(p.oid, 'pg_proc') as remarks
   from syscat.dm_schemas s
   join pg_proc p on p.pronamespace = s.oid and p.prokind in ('f', 'p') and p.prorettype <> 'trigger'::regtype
   join pg_language l on l.oid = p.prolang
   join pg_roles r on r.oid = p.proowner;

-- A routine's parameters (ORDINAL from 1), with PostgreSQL's modes.
create or replace view syscat.dm_parms as
   select r.routineschema, r.routinename, r.specificname, r.prokind, a.n::int as ordinal, upper(coalesce(nullif(a.name, ''), 'P' || a.n)) as parmname,
          case coalesce(a.mode, 'i') when 'o' then 'OUT' when 'b' then 'INOUT' else 'IN' end as parm_mode, ty.*
   from syscat.dm_routines r
   join pg_proc p on p.oid = r.oid
   cross join lateral unnest(coalesce(p.proallargtypes, p.proargtypes::oid[]), p.proargnames, p.proargmodes) with ordinality a(type, name, mode, n)
   cross join lateral syscat.dm_type(a.type, -1) ty
   where coalesce(a.mode, 'i') in ('i', 'o', 'b');

create or replace view syscat.procedures as
   select routineschema as procschema, routinename as procname, specificname, oid::int as procedure_id, definer, parm_count,
          null::text as parm_signature, origin, null::timestamp as create_time, deterministic, 'N' as fenced, nullcall, language,
          implementation, ''::text as class, null::text as jar_id, parm_style, contains_sql, 0 as result_sets, remarks
   from syscat.dm_routines where prokind = 'p';

create or replace view syscat.procparms as
   select routineschema as procschema, routinename as procname, specificname, ordinal, parmname, typeschema, typename, length, scale, parm_mode,
          codepage, 'N' as as_locator, null::text as remarks
   from syscat.dm_parms where prokind = 'p';

-- TYPE is S (scalar), T (table, a set of rows).
create or replace view syscat.functions as
   select r.routineschema as funcschema, r.routinename as funcname, r.specificname, r.definer, r.oid::int as funcid,
          r.prorettype::int as return_type, r.origin, case when r.proretset then 'T' else 'S' end as type, r.parm_count,
          null::text as parm_signature, null::timestamp as create_time, case when r.deterministic = 'Y' then 'N' else 'Y' end as variant,
          'N' as side_effects, 'N' as fenced, r.nullcall, 'N' as cast_function, 'N' as assign_function, 'N' as scratchpad, 'N' as final_call,
          'Y' as parallelizable, r.contains_sql, 'N' as dbinfo, 0 as result_cols, r.language, r.implementation, ''::text as class,
          null::text as jar_id, r.parm_style, null::text as source_schema, null::text as source_specific, r.remarks
   from syscat.dm_routines r where r.prokind = 'f';

-- ROWTYPE P is a parameter, C the result (ORDINAL 0).
create or replace view syscat.funcparms as
   select routineschema as funcschema, routinename as funcname, specificname, 'P' as rowtype, ordinal, parmname,
          typeschema, typename, length, scale, codepage, 'N' as as_locator
   from syscat.dm_parms where prokind = 'f' and parm_mode = 'IN'
   union all
   select r.routineschema, r.routinename, r.specificname, 'C', 0, '', ty.typeschema, ty.typename, ty.length, ty.scale, ty.codepage, 'N'
   from syscat.dm_routines r cross join lateral syscat.dm_type(r.prorettype, -1) ty
   where r.prokind = 'f';
