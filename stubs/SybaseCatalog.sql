-- Stand-in for a Sybase Adaptive Server 12 server's system tables, for the add-in's Sybase reader
-- (Sybase12Schema) running through the ADODB replacement against PostgreSQL.
-- Run it once, after stubs/SqlServerCatalog.sql (whose owners, columns, indexes and object texts
-- it shares), in the PostgreSQL database the ADODB replacement connects to (see README):
--   psql -d <database> -f stubs/SybaseCatalog.sql
-- It creates, in the schema dm_sybase, views with the system table names and columns the reader
-- queries (sysobjects, sysusers, syscolumns, systypes, syscomments, sysindexes, sysconstraints,
-- sysreferences) and the functions OBJECT_NAME, COL_NAME, INDEX_COL, sp_helpindex and
-- sp_procqmode. The ADODB replacement puts the schema first on the search path for an ODBC data
-- source whose driver is Sybase's. Every row is computed from PostgreSQL's own catalogue: each
-- PostgreSQL schema that holds the user's objects is an owner, names keep their case, and the
-- encodings (object types, status bits, type codes, object text in rows of 255 characters) are
-- Sybase's. Sybase 12 has no user functions: PostgreSQL's functions other than triggers' are not
-- shown.

set client_min_messages = warning;
create schema if not exists dm_sybase;
set search_path = dm_sybase, pg_catalog;

-- A PostgreSQL type as Sybase's: name, usertype, type, length, prec, scale (bigint is numeric(19)).
create or replace function dm_sybase.dm_type(typname name)
   returns table(name text, usertype int, type int, length int, prec int, scale int) language sql immutable as $$
   select m.name, m.usertype, m.type, m.length, m.prec, m.scale
   from (values ('int2', 'smallint', 6, 52, 2, 5, 0), ('int4', 'int', 7, 56, 4, 10, 0), ('int8', 'numeric', 10, 63, 9, 19, 0),
                ('numeric', 'numeric', 10, 63, 17, 38, 0), ('float8', 'float', 8, 62, 8, 15, 0), ('float4', 'real', 23, 59, 4, 7, 0),
                ('varchar', 'varchar', 2, 39, 255, 255, 0), ('bpchar', 'char', 1, 47, 255, 255, 0), ('text', 'text', 19, 35, 16, 0, 0),
                ('bytea', 'image', 20, 34, 16, 0, 0), ('bool', 'bit', 16, 50, 1, 1, 0), ('money', 'money', 11, 60, 8, 19, 4),
                ('timestamp', 'datetime', 12, 61, 8, 23, 3), ('timestamptz', 'datetime', 12, 61, 8, 23, 3), ('date', 'datetime', 12, 61, 8, 23, 3))
        m(pg, name, usertype, type, length, prec, scale)
   where m.pg = coalesce(typname, 'varchar')
$$;

create or replace view dm_sybase.sysusers as
   select uid, gid, name from dm_sqlserver.sysusers;

-- Tables (U), views (V), foreign keys (RI), checks (R), defaults (D), triggers (TR, deltrig its
-- table) and procedures (P); parent_obj, which the reader asks of a trigger, is its table too.
create or replace view dm_sybase.sysobjects as
   select o.name, o.id, o.uid, case o.type when 'F' then 'RI' when 'C' then 'R' else o.type end as type, o.parent_obj,
          case when o.type = 'TR' then o.parent_obj else 0 end as deltrig, 0 as instrig, 0 as updtrig, o.crdate, 0 as sysstat
   from dm_sqlserver.sysobjects o where o.type in ('U', 'V', 'F', 'C', 'D', 'TR', 'P');

create or replace function dm_sybase.object_name(object_id int) returns text language sql stable as $$
   select name from dm_sybase.sysobjects where id = object_id
$$;

-- Sybase's types, one row a type name, and the owners' domains as user types (100 and up).
create or replace view dm_sybase.systypes as
   select distinct on (m.name) m.name, m.usertype, m.type, m.length, m.prec, m.scale, true as allownulls, 0 as tdefault, 0 as domain, 1 as uid
   from pg_type t cross join lateral dm_sybase.dm_type(t.typname) m
   union all
   select t.typname::text, 99 + (row_number() over (order by t.oid))::int, m.type, m.length, m.prec, m.scale, not t.typnotnull, 0, 0, o.uid
   from dm_sqlserver.dm_owners o join pg_type t on t.typnamespace = o.oid and t.typtype = 'd'
   join pg_type bt on bt.oid = t.typbasetype cross join lateral dm_sybase.dm_type(bt.typname) m;

-- Status bit 8: nulls allowed; 128: identity.
create or replace view dm_sybase.syscolumns as
   select c.id, c.colid::smallint as colid, c.name, coalesce(u.usertype, m.usertype) as usertype, m.type,
          coalesce(c.char_length, case when m.type = 63 then (case when c.prec <= 9 then 5 when c.prec <= 19 then 9 when c.prec <= 28 then 13 else 17 end) else m.length end)::int as length,
          case when m.type = 63 then c.prec when c.char_length is not null then null else m.prec end::int as prec,
          case when m.type = 63 then c.scale end::int as scale,
          (case when c.is_identity then 128 when c.nullable then 8 else 0 end)::int as status, coalesce(c.default_id, 0) as cdefault, 0 as domain
   from dm_sqlserver.dm_columns c
   join pg_type t on t.oid = c.type_oid
   cross join lateral (select * from dm_sybase.dm_type(case when t.typtype = 'd' then (select b.typname from pg_type b where b.oid = t.typbasetype) else t.typname end)
                       union all select * from dm_sybase.dm_type(null) limit 1) m
   left join dm_sybase.systypes u on c.is_domain and u.name = c.domain_name;

create or replace function dm_sybase.col_name(table_id int, column_id int) returns text language sql stable as $$
   select name from dm_sqlserver.dm_columns where id = table_id and colid = column_id
$$;

-- Indexes (indid 1 clustered, 2 and up the others); status bits 2 unique, 16 clustered, 2048
-- primary key; all on the default segment 1.
create or replace view dm_sybase.sysindexes as
   select name, id, indid::smallint as indid, (status & 2066)::int as status, 1::smallint as segment, fill::smallint as fill_factor, keycnt::smallint as keycnt
   from dm_sqlserver.dm_indexes
   union all
   select name, id, indid, 0, 1::smallint, 0::smallint, 0::smallint from dm_sqlserver.sysindexes where indid = 0;

create or replace function dm_sybase.index_col(table_name text, index_id int, key_id int) returns text language sql stable as $$
   select dm_sqlserver.index_col(table_name, index_id, key_id)
$$;

-- Status 64: referential constraint; 128: check.
create or replace view dm_sybase.sysconstraints as
   select constid as constrid, id as tableid, colid, (case status & 15 when 3 then 64 else 128 end)::int as status, 0 as spare2
   from dm_sqlserver.sysconstraints where status & 15 in (3, 4);

create or replace view dm_sybase.sysreferences as
   select constid as constrid, fkeyid as tableid, rkeyid as reftabid, keycnt,
          (select i.indid from dm_sqlserver.dm_indexes i join pg_constraint k on k.oid = r.constid and i.indexrelid = k.conindid)::smallint as indexid,
          fkey1 as fokey1, fkey2 as fokey2, fkey3 as fokey3, fkey4 as fokey4, fkey5 as fokey5, fkey6 as fokey6, fkey7 as fokey7, fkey8 as fokey8,
          fkey9 as fokey9, fkey10 as fokey10, fkey11 as fokey11, fkey12 as fokey12, fkey13 as fokey13, fkey14 as fokey14, fkey15 as fokey15, fkey16 as fokey16,
          rkey1 as refkey1, rkey2 as refkey2, rkey3 as refkey3, rkey4 as refkey4, rkey5 as refkey5, rkey6 as refkey6, rkey7 as refkey7, rkey8 as refkey8,
          rkey9 as refkey9, rkey10 as refkey10, rkey11 as refkey11, rkey12 as refkey12, rkey13 as refkey13, rkey14 as refkey14, rkey15 as refkey15, rkey16 as refkey16
   from dm_sqlserver.sysreferences r;

-- Object text as Sybase keeps it, in rows of 255 characters: views, triggers and procedures as
-- SQL Server's, a check as "CONSTRAINT name CHECK (condition)", a default as "DEFAULT value".
create or replace view dm_sybase.syscomments as
   select d.id, 1::smallint as number, s.n::smallint as colid, 0::smallint as texttype, substr(d.text, (s.n - 1) * 255 + 1, 255) as text
   from (select t.id, t.text from dm_sqlserver.dm_text t join dm_sybase.sysobjects o on o.id = t.id and o.type in ('V', 'TR', 'P')
         union all
         select k.oid::int8::int4, 'CONSTRAINT ' || k.conname || ' CHECK (' || dm_sqlserver.dm_expr(pg_get_expr(k.conbin, k.conrelid)) || ')'
         from dm_sqlserver.dm_owners o join pg_constraint k on k.connamespace = o.oid and k.contype = 'c' and k.conrelid <> 0
         union all
         select default_id, 'DEFAULT ' || default_text from dm_sqlserver.dm_columns where default_id is not null) d
   cross join lateral generate_series(1, greatest(1, (length(d.text) + 254) / 255)) s(n);

-- sp_helpindex "owner.table": each index's name, its keys (" a, b") and description.
create or replace function dm_sybase.sp_helpindex(objname text)
   returns table(index_name text, index_keys text, index_description text, index_max_rows_per_page smallint, index_fillfactor smallint) language sql stable as $$
   select i.name, ' ' || string_agg(a.attname, ', ' order by k.n),
          case when i.status & 16 <> 0 then 'clustered' else 'nonclustered' end || case when i.status & 2 <> 0 then ', unique' else '' end || ' located on default',
          0::smallint, i.fill::smallint
   from dm_sqlserver.dm_indexes i
   join dm_sybase.sysobjects o on o.id = i.id join dm_sybase.sysusers u on u.uid = o.uid
   cross join lateral unnest(i.indkey::int2[]) with ordinality k(attnum, n)
   join pg_attribute a on a.attrelid = i.indrelid and a.attnum = k.attnum
   where (case when strpos(objname, '.') > 0 then u.name || '.' || o.name else o.name end) = objname and k.n <= i.keycnt
   group by i.name, i.status, i.fill, i.indid
   order by i.indid
$$;

-- sp_procqmode: each procedure, trigger and view as "owner.name" with its type.
create or replace function dm_sybase.sp_procqmode()
   returns table("Object Owner.Name" text, "Object Type" text, "Query Processing Mode" text) language sql stable as $$
   select u.name || '.' || o.name, case o.type when 'P' then 'stored procedure' when 'TR' then 'trigger' else 'view' end, 'Include Rollup'
   from dm_sybase.sysobjects o join dm_sybase.sysusers u on u.uid = o.uid
   where o.type in ('P', 'TR', 'V')
   order by 1
$$;
