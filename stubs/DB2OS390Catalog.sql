-- Stand-in for a DB2 for OS/390 server's catalog tables (SYSIBM), for the add-in's DB2 OS/390
-- reader (DB2390V6Schema) running through the ADODB replacement against PostgreSQL.
-- Run it once, after stubs/DB2UDBCatalog.sql (whose syscat helpers it uses), in the PostgreSQL
-- database the ADODB replacement connects to (see README):
--   psql -d <database> -f stubs/DB2OS390Catalog.sql
-- It creates the schema sysibm with views of the catalog names and columns that the reader and
-- the wizard query. Every row is computed from PostgreSQL's own catalogue: the PostgreSQL
-- database is the DB2 database (its default tablespace the storage group and table space), each
-- PostgreSQL schema that holds the user's objects is a creator, and names show in upper case.
-- The ADODB replacement turns a bare DEFAULT or CHECK in a select list into the quoted column
-- (Connection.db2Dialect). The reader takes the database for the schema it reads (the wizard lists
-- the databases) and the creator from the Table creator box.

set client_min_messages = warning;
create schema if not exists sysibm;
set search_path = sysibm, pg_catalog;

create or replace view sysibm.sysdatabase as
   select upper(d.datname::text) as name, upper(r.rolname::text) as creator, syscat.dm_tablespace(0) as stgroup,
          d.oid::int as dbid, r.rolname::text as createdby, syscat.dm_tablespace(0) as bpool
   from pg_database d join pg_roles r on r.oid = d.datdba
   where d.datname = current_database();

create or replace view sysibm.systables as
   select t.tabname as name, t.tabschema as creator, case t.type when 'V' then 'V' else 'T' end as type,
          db.name as dbname, coalesce(t.tbspace, '') as tsname, db.dbid, t.tableid::int as obid, t.colcount,
          coalesce(t.remarks, '') as remarks, t.parents, t.children, t.keycolumns, coalesce(t.keyindexid, 0)::int as keyobid,
          t.checkcount as checks, ' '::text as tablestatus, ' '::text as status
   from syscat.tables t cross join sysibm.sysdatabase db;

-- COLTYPE is OS/390's type code (CHAR, LONGVAR, FLOAT, TIMESTMP, DISTINCT for a distinct type);
-- DEFAULT is N (none) or Y, DEFAULTVALUE its text; FOREIGNKEY is B for bit data, else S; a LOB's
-- length is LENGTH2.
create or replace view sysibm.syscolumns as
   select c.colname as name, c.tabname as tbname, c.tabschema as tbcreator, c.colno + 1 as colno,
          case when c.typeschema <> 'SYSIBM' then 'DISTINCT' when c.typename = 'CHARACTER' then 'CHAR' when c.typename = 'LONG VARCHAR' then 'LONGVAR'
               when c.typename in ('REAL', 'DOUBLE') then 'FLOAT' when c.typename = 'BIGINT' then 'DECIMAL' when c.typename = 'TIMESTAMP' then 'TIMESTMP'
               else c.typename end as coltype,
          case when c.typename = 'BIGINT' then 19 when c.typename in ('BLOB', 'CLOB') then 4 else c.length end as length, c.scale, c.nulls,
          coalesce(c.remarks, '') as remarks, case when c."default" is null then 'N' else 'Y' end as "default", c."default" as defaultvalue,
          coalesce(c.keyseq, 0) as keyseq, case when c.typename in ('CHARACTER', 'VARCHAR', 'LONG VARCHAR') and c.codepage = 0 then 'B' else 'S' end as foreignkey,
          ' '::text as colstatus, case when c.typename in ('BLOB', 'CLOB') then c.length else 0 end as length2,
          case when c.typeschema <> 'SYSIBM' then c.typename else '' end as typename, c.typeschema
   from syscat.columns c;

create or replace view sysibm.sysindexes as
   select i.indname as name, i.indschema as creator, i.tabname as tbname, i.tabschema as tbcreator, i.uniquerule, i.colcount,
          case when i.indextype = 'CLUS' then 'Y' else 'N' end as clustering, db.dbid, db.name as dbname, i.indname as indexspace,
          i.iid::int as isobid, i.pctfree, coalesce(i.remarks, '') as remarks
   from syscat.indexes i cross join sysibm.sysdatabase db;

create or replace view sysibm.sysindexpart as
   select i.name as ixname, i.creator as ixcreator, 0 as partition, i.pctfree, 0 as freepage, db.stgroup as storname
   from sysibm.sysindexes i cross join sysibm.sysdatabase db;

-- The columns of an index in order; ORDERING is A (ascending) or D (descending).
create or replace view sysibm.syskeys as
   select upper(ic.relname) as ixname, s.schemaname as ixcreator, upper(pg_get_indexdef(i.indexrelid, k.n::int, true)) as colname,
          greatest(i.indkey[k.n - 1], 0)::int as colno, k.n::int as colseq, case when i.indoption[k.n - 1] & 1 = 1 then 'D' else 'A' end as ordering
   from syscat.dm_schemas s
   join pg_class ic on ic.relnamespace = s.oid and ic.relkind = 'i'
   join pg_index i on i.indexrelid = ic.oid
   cross join lateral generate_series(1, i.indnkeyatts) k(n);

-- A foreign key; DELETERULE is A (no action), R (restrict), C (cascade), N (set null); IXNAME
-- the parent key's index.
create or replace view sysibm.sysrels as
   select r.tabschema as creator, r.tabname as tbname, r.constname as relname, r.reftabname as reftbname, r.reftabschema as reftbcreator,
          r.colcount, r.deleterule, k.relid::int as relobid1, k.confrelid::int as relobid2,
          coalesce(upper(ic.relname), '') as ixname, r.reftabschema as ixowner
   from syscat.references r
   join syscat.dm_constraints k on k.constname = r.constname and k.tabschema = r.tabschema and k.tabname = r.tabname
   left join pg_class ic on ic.oid = k.conindid;

create or replace view sysibm.sysforeignkeys as
   select k.tabschema as creator, k.tabname as tbname, k.constname as relname, upper(a.attname) as colname, a.attnum::int as colno, f.n::int as colseq
   from syscat.dm_constraints k
   join pg_constraint con on con.oid = k.conid
   cross join lateral unnest(con.conkey) with ordinality f(attnum, n)
   join pg_attribute a on a.attrelid = con.conrelid and a.attnum = f.attnum
   where k.contype = 'f';

create or replace view sysibm.syschecks as
   select c.tabschema as tbowner, c.tabschema as creator, db.dbid, c.tabname as tbname, c.constname as checkname, c.text as checkcondition
   from syscat.checks c cross join sysibm.sysdatabase db;

-- Triggers and views as their statements, written with the creator's own names unqualified (the
-- reader takes them into the schema of the database).
create or replace view sysibm.systriggers as
   select t.trigname as name, t.trigschema as schema, t.definer as owner, t.tabschema as tbowner, t.tabname as tbname, db.dbid,
          t.trigtime, t.trigevent, t.granularity, 1 as seqno, replace(t.text, t.tabschema || '.', '') as text, coalesce(t.remarks, '') as remarks
   from syscat.triggers t cross join sysibm.sysdatabase db;

-- Procedures and functions; PARAMETER_STYLE D is DB2SQL.
create or replace view sysibm.sysroutines as
   select r.routineschema as schema, r.routineschema as owner, r.routinename as name, case r.prokind when 'p' then 'P' else 'F' end as routinetype,
          r.specificname, r.language, r.deterministic, 'D' as parameter_style, r.nullcall as null_call, r.implementation as external_name,
          r.parm_count as parm_count, coalesce(r.remarks, '') as remarks
   from syscat.dm_routines r;

-- ROWTYPE is P (in), O (out), B (in and out) or C (a function's result, ORDINAL 0).
create or replace view sysibm.sysparms as
   select p.routineschema as schema, p.routineschema as owner, p.routinename as name, p.specificname, case p.prokind when 'p' then 'P' else 'F' end as routinetype,
          p.parmname, p.typename, p.typeschema, 0 as datatypeid, p.ordinal,
          case p.parm_mode when 'OUT' then 'O' when 'INOUT' then 'B' else 'P' end as rowtype, p.length, p.scale,
          case when p.codepage <> 0 then 'S' else ' ' end as subtype
   from syscat.dm_parms p join syscat.dm_routines r on r.specificname = p.specificname
   union all
   select r.routineschema, r.routineschema, r.routinename, r.specificname, 'F', '', ty.typename, ty.typeschema, 0, 0, 'C', ty.length, ty.scale,
          case when ty.codepage <> 0 then 'S' else ' ' end
   from syscat.dm_routines r cross join lateral syscat.dm_type(r.prorettype, -1) ty
   where r.prokind = 'f';

create or replace view sysibm.sysdatatypes as
   select d.typeschema as schema, d.typeschema as owner, d.typename as name, d.sourceschema, d.sourcename as sourcetype, 0 as sourcetypeid,
          d.length, d.scale, coalesce(d.remarks, '') as remarks
   from syscat.datatypes d;

create or replace view sysibm.sysviews as
   select v.viewname as name, v.viewschema as creator, v.seqno, case v.viewcheck when 'N' then 'N' else 'Y' end as "check", replace(v.text, v.viewschema || '.', '') as text
   from syscat.views v;
