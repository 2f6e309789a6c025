-- Stand-in for a SQL Server 6.x/7.x/2000 server's system tables, for the add-in's SQL Server readers
-- (SS70Schema, SS65Schema) running through the ADODB replacement against PostgreSQL.
-- Run it once, after stubs/OracleDictionary.sql, in the PostgreSQL database the ADODB replacement
-- connects to (see README):
--   psql -d <database> -f stubs/SqlServerCatalog.sql
-- It creates, in the schema dm_sqlserver, views with the system table names and columns the readers
-- query (sysobjects, sysusers, syscolumns, systypes, syscomments, sysindexes, sysconstraints,
-- sysreferences, sysfilegroups, sysfiles, and INFORMATION_SCHEMA's COLUMNS and CHECK_CONSTRAINTS,
-- which the ADODB replacement reaches as columns and check_constraints), and the functions
-- OBJECT_NAME, COL_NAME, INDEX_COL, sp_stored_procedures. The ADODB replacement puts the schema first
-- on the search path for a SQL Server provider (SQLOLEDB). Every row is computed from PostgreSQL's
-- own catalogue: each PostgreSQL schema that holds the user's objects is an owner (a user of
-- sysusers), names keep their case, and the encodings (object types, status bits, type codes,
-- object text) are SQL Server's. PostgreSQL has no filegroups: the database is one default
-- filegroup PRIMARY with one file.

set client_min_messages = warning;
create schema if not exists dm_sqlserver;
set search_path = dm_sqlserver, pg_catalog;

-- The schemas that count as owners: all but PostgreSQL's own and the stand-ins' catalogs.
create or replace view dm_sqlserver.dm_owners as
   select n.oid, n.oid::int8::int4 as uid, n.nspname::text as name
   from pg_namespace n
   where n.nspname not in ('pg_catalog', 'information_schema', 'dm_oracle', 'dm_sqlserver', 'dm_sybase', 'syscat', 'sysibm')
     and n.nspname not like 'pg\_toast%' and n.nspname not like 'pg\_temp%';

-- A PostgreSQL type as SQL Server's: name, xtype (7.x/2000), usertype, type (6.x), length, prec, scale.
create or replace function dm_sqlserver.dm_type(typname name)
   returns table(name text, xtype int, usertype int, type int, length int, prec int, scale int) language sql immutable as $$
   select m.name, m.xtype, m.usertype, m.type, m.length, m.prec, m.scale
   from (values ('int2', 'smallint', 52, 6, 52, 2, 5, 0), ('int4', 'int', 56, 7, 56, 4, 10, 0), ('int8', 'bigint', 127, 0, 127, 8, 19, 0),
                ('numeric', 'numeric', 108, 10, 63, 17, 38, 0), ('float8', 'float', 62, 8, 62, 8, 53, 0), ('float4', 'real', 59, 23, 59, 4, 24, 0),
                ('varchar', 'varchar', 167, 2, 39, 8000, 8000, 0), ('bpchar', 'char', 175, 1, 47, 8000, 8000, 0), ('text', 'text', 35, 19, 35, 16, 0, 0),
                ('bytea', 'image', 34, 20, 34, 16, 0, 0), ('bool', 'bit', 104, 16, 50, 1, 1, 0), ('money', 'money', 60, 11, 60, 8, 19, 4),
                ('timestamp', 'datetime', 61, 12, 61, 8, 23, 3), ('timestamptz', 'datetime', 61, 12, 61, 8, 23, 3), ('date', 'datetime', 61, 12, 61, 8, 23, 3))
        m(pg, name, xtype, usertype, type, length, prec, scale)
   where m.pg = coalesce(typname, 'varchar')
$$;

-- Strips PostgreSQL's casts off an expression, as SQL Server shows it.
create or replace function dm_sqlserver.dm_expr(expr text) returns text language sql immutable as $$
   select regexp_replace(expr, '::[a-z ]+(\([0-9, ]+\))?(\[\])?', '', 'g')
$$;

-- Every column of the owners' tables and views, colid counting the live ones; a domain's column has
-- the domain's usertype (257 and up, as SQL Server's user types) and its base type's codes.
create or replace view dm_sqlserver.dm_columns as
   select o.uid, o.name as owner, c.oid::int8::int4 as id, c.relname::text as table_name, c.relkind, a.attnum,
          (row_number() over (partition by c.oid order by a.attnum))::int as colid, a.attname::text as name,
          t.typtype = 'd' and t.typnamespace in (select oid from dm_sqlserver.dm_owners) as is_domain,
          case when t.typtype = 'd' then t.typname::text end as domain_name, t.oid::int8::int4 as type_oid, m.name as type_name,
          m.xtype, m.type, m.usertype, case when bt.typname in ('varchar', 'bpchar') then coalesce(nullif(a.atttypmod, -1), nullif(t.typtypmod, -1)) - 4 end as char_length,
          (case when bt.typname = 'numeric' then coalesce((coalesce(nullif(a.atttypmod, -1), nullif(t.typtypmod, -1)) - 4) >> 16, 38)
                when bt.typname in ('varchar', 'bpchar') then coalesce(nullif(a.atttypmod, -1), nullif(t.typtypmod, -1), 8004) - 4 else m.prec end)::int as prec,
          (case when bt.typname = 'numeric' then coalesce((coalesce(nullif(a.atttypmod, -1), nullif(t.typtypmod, -1)) - 4) & 65535, 0) else m.scale end)::int as scale,
          not a.attnotnull and not t.typnotnull as nullable,
          a.attidentity in ('a', 'd') or coalesce(pg_get_expr(d.adbin, d.adrelid), '') like 'nextval(%' as is_identity,
          a.attgenerated = 's' as is_computed,
          case when a.attidentity = '' and a.attgenerated = '' and coalesce(pg_get_expr(d.adbin, d.adrelid), '') not like 'nextval(%' then d.oid::int8::int4 end as default_id,
          dm_sqlserver.dm_expr(pg_get_expr(d.adbin, d.adrelid)) as default_text
   from dm_sqlserver.dm_owners o
   join pg_class c on c.relnamespace = o.oid and c.relkind in ('r', 'p', 'v', 'm')
   join pg_attribute a on a.attrelid = c.oid and a.attnum > 0 and not a.attisdropped
   join pg_type t on t.oid = a.atttypid
   join pg_type bt on bt.oid = case when t.typtype = 'd' then t.typbasetype else t.oid end
   cross join lateral (select * from dm_sqlserver.dm_type(bt.typname) union all select * from dm_sqlserver.dm_type(null) limit 1) m
   left join pg_attrdef d on d.adrelid = c.oid and d.adnum = a.attnum;

-- Every owner a user in the public group (gid 0).
create or replace view dm_sqlserver.sysusers as
   select uid, 0::smallint as gid, name, 2 as status, false as issqlrole from dm_sqlserver.dm_owners;

-- Tables (U), views (V), primary and unique keys (K), foreign keys (F), checks (C), defaults (D),
-- triggers (TR), procedures (P) and functions (FN), each with its PostgreSQL oid as id.
create or replace view dm_sqlserver.sysobjects as
   select c.relname::text as name, c.oid::int8::int4 as id, o.uid, case when c.relkind in ('v', 'm') then 'V' else 'U' end as type,
          0 as parent_obj, now()::timestamp as crdate, 0 as status, 0 as category
   from dm_sqlserver.dm_owners o join pg_class c on c.relnamespace = o.oid and c.relkind in ('r', 'p', 'v', 'm')
   union all
   select k.conname::text, k.oid::int8::int4, o.uid, case k.contype when 'f' then 'F' when 'c' then 'C' else 'K' end,
          k.conrelid::int8::int4, now()::timestamp, 0, 0
   from dm_sqlserver.dm_owners o join pg_constraint k on k.connamespace = o.oid and k.contype in ('p', 'u', 'f', 'c') and k.conrelid <> 0
   union all
   select 'DF__' || table_name || '__' || name, default_id, uid, 'D', id, now()::timestamp, 0, 0 from dm_sqlserver.dm_columns where default_id is not null
   union all
   select t.tgname::text, t.oid::int8::int4, o.uid, 'TR', c.oid::int8::int4, now()::timestamp, 0, 0
   from dm_sqlserver.dm_owners o join pg_class c on c.relnamespace = o.oid join pg_trigger t on t.tgrelid = c.oid and not t.tgisinternal
   union all
   select p.proname::text, p.oid::int8::int4, o.uid, case p.prokind when 'p' then 'P' else 'FN' end, 0, now()::timestamp, 0, 0
   from dm_sqlserver.dm_owners o join pg_proc p on p.pronamespace = o.oid and p.prokind in ('f', 'p') and p.prorettype <> 'trigger'::regtype;

create or replace function dm_sqlserver.object_name(object_id int) returns text language sql stable as $$
   select name from dm_sqlserver.sysobjects where id = object_id
$$;

-- SQL Server's types, one row a type name, and the owners' domains as user types.
create or replace view dm_sqlserver.systypes as
   select distinct on (m.name) m.name, m.xtype, 0 as status, m.xtype as xusertype, m.length, m.prec, m.scale, m.usertype, m.type,
          true as allownulls, 0 as domain, 0 as tdefault, 1 as uid
   from pg_type t cross join lateral dm_sqlserver.dm_type(t.typname) m
   union all
   select t.typname::text, m.xtype, 0, 256 + (row_number() over (order by t.oid))::int, m.length, m.prec, m.scale,
          256 + (row_number() over (order by t.oid))::int, m.type, not t.typnotnull, 0, 0, o.uid
   from dm_sqlserver.dm_owners o join pg_type t on t.typnamespace = o.oid and t.typtype = 'd'
   join pg_type bt on bt.oid = t.typbasetype cross join lateral dm_sqlserver.dm_type(bt.typname) m;

-- Status bit 8: nulls allowed; 128: identity (alone, as the readers test it).
create or replace view dm_sqlserver.syscolumns as
   select c.id, c.colid::smallint as colid, c.colid::smallint as colorder, c.name, c.xtype,
          coalesce(u.xusertype, c.xtype) as xusertype, coalesce(u.usertype, c.usertype) as usertype, c.type,
          coalesce(c.char_length, case when c.type_name = 'numeric' then (case when c.prec <= 9 then 5 when c.prec <= 19 then 9 when c.prec <= 28 then 13 else 17 end)
                                       else (select m.length from dm_sqlserver.systypes m where m.name = c.type_name limit 1) end)::int as length,
          c.prec, c.scale,
          (case when c.is_identity then 128 when c.nullable then 8 else 0 end)::int as status,
          coalesce(c.default_id, 0) as cdefault, 0 as domain, case when c.is_computed then 1 else 0 end as iscomputed,
          case when c.nullable then 1 else 0 end as isnullable
   from dm_sqlserver.dm_columns c
   left join dm_sqlserver.systypes u on c.is_domain and u.name = c.domain_name;

create or replace function dm_sqlserver.col_name(table_id int, column_id int) returns text language sql stable as $$
   select name from dm_sqlserver.dm_columns where id = table_id and colid = column_id
$$;

-- Indexes: indid 0 (the table itself) unless a clustered index (1) holds it; the others from 2 on.
-- Status bits: 2 unique, 16 clustered, 2048 primary key, 4096 unique key. All sit in filegroup 1.
create or replace view dm_sqlserver.dm_indexes as
   select c.oid::int8::int4 as id, ic.relname::text as name, i.indexrelid, i.indrelid, i.indkey, i.indnkeyatts::int as keycnt,
          (case when i.indisclustered then 1 else 1 + row_number() over (partition by c.oid, i.indisclustered order by i.indexrelid) end)::int as indid,
          ((case when i.indisunique then 2 else 0 end) | (case when i.indisclustered then 16 else 0 end)
           | (case when k.contype = 'p' then 2048 when k.contype = 'u' then 4096 else 0 end))::int as status,
          coalesce((select substr(x, 12)::int from unnest(ic.reloptions) x where x like 'fillfactor=%'), 0) as fill
   from dm_sqlserver.dm_owners o
   join pg_class c on c.relnamespace = o.oid and c.relkind in ('r', 'p', 'm')
   join pg_index i on i.indrelid = c.oid
   join pg_class ic on ic.oid = i.indexrelid
   left join pg_constraint k on k.conindid = i.indexrelid and k.conrelid = c.oid and k.contype in ('p', 'u');

create or replace view dm_sqlserver.sysindexes as
   select id, indid::smallint as indid, name, status, 1 as groupid, keycnt::smallint as keycnt, fill::smallint as OrigFillFactor from dm_sqlserver.dm_indexes
   union all
   select c.oid::int8::int4, 0, c.relname::text, 0, 1, 0, 0
   from dm_sqlserver.dm_owners o join pg_class c on c.relnamespace = o.oid and c.relkind in ('r', 'p')
   where not exists (select from pg_index i where i.indrelid = c.oid and i.indisclustered);

create or replace function dm_sqlserver.index_col(table_name text, index_id int, key_id int) returns text language sql stable as $$
   select a.attname::text from dm_sqlserver.dm_indexes x join pg_attribute a on a.attrelid = x.indrelid and a.attnum = x.indkey[key_id - 1]
   where x.id = (select id from dm_sqlserver.sysobjects where name = table_name and type = 'U' limit 1) and x.indid = index_id and key_id <= x.keycnt
$$;

-- Status & 15: 1 primary key, 2 unique, 3 foreign key, 4 check, 5 default; 16 column, 32 table level.
create or replace view dm_sqlserver.sysconstraints as
   select k.oid::int8::int4 as constid, c.oid::int8::int4 as id,
          (case when cardinality(k.conkey) = 1 then (select x.colid from dm_sqlserver.dm_columns x where x.id = c.oid::int8::int4 and x.attnum = k.conkey[1]) else 0 end)::smallint as colid,
          ((case k.contype when 'p' then 1 when 'u' then 2 when 'f' then 3 else 4 end) | (case when cardinality(k.conkey) = 1 then 16 else 32 end))::int as status
   from dm_sqlserver.dm_owners o join pg_class c on c.relnamespace = o.oid join pg_constraint k on k.conrelid = c.oid and k.contype in ('p', 'u', 'f', 'c')
   union all
   select default_id, id, colid::smallint, 5 | 16 from dm_sqlserver.dm_columns where default_id is not null;

-- Foreign keys: the referencing (fkeyid) and referenced (rkeyid) tables and their column ids.
create or replace view dm_sqlserver.sysreferences as
   select k.oid::int8::int4 as constid, k.conrelid::int8::int4 as fkeyid, k.confrelid::int8::int4 as rkeyid, cardinality(k.conkey)::smallint as keycnt,
          f[1] as fkey1, f[2] as fkey2, f[3] as fkey3, f[4] as fkey4, f[5] as fkey5, f[6] as fkey6, f[7] as fkey7, f[8] as fkey8,
          f[9] as fkey9, f[10] as fkey10, f[11] as fkey11, f[12] as fkey12, f[13] as fkey13, f[14] as fkey14, f[15] as fkey15, f[16] as fkey16,
          r[1] as rkey1, r[2] as rkey2, r[3] as rkey3, r[4] as rkey4, r[5] as rkey5, r[6] as rkey6, r[7] as rkey7, r[8] as rkey8,
          r[9] as rkey9, r[10] as rkey10, r[11] as rkey11, r[12] as rkey12, r[13] as rkey13, r[14] as rkey14, r[15] as rkey15, r[16] as rkey16
   from dm_sqlserver.dm_owners o join pg_constraint k on k.connamespace = o.oid and k.contype = 'f'
   cross join lateral (select array_agg(x.colid::smallint order by n) as f from unnest(k.conkey) with ordinality u(attnum, n)
                       join dm_sqlserver.dm_columns x on x.id = k.conrelid::int8::int4 and x.attnum = u.attnum) fk
   cross join lateral (select array_agg(x.colid::smallint order by n) as r from unnest(k.confkey) with ordinality u(attnum, n)
                       join dm_sqlserver.dm_columns x on x.id = k.confrelid::int8::int4 and x.attnum = u.attnum) rk;

-- An object's text as SQL Server keeps it (CREATE VIEW / TRIGGER ... ON ... FOR ... AS /
-- PROCEDURE name @param type, ... AS / FUNCTION, the parameters named @name in the body; a check
-- or default as its parenthesized expression), in rows of 4000 characters.
create or replace view dm_sqlserver.dm_text as
   select c.oid::int8::int4 as id, 'CREATE VIEW ' || c.relname || E' AS\r\n' || rtrim(pg_get_viewdef(c.oid), ';') as text
   from dm_sqlserver.dm_owners o join pg_class c on c.relnamespace = o.oid and c.relkind in ('v', 'm')
   union all
   select t.oid::int8::int4, 'CREATE TRIGGER ' || t.tgname || ' ON ' || c.relname
          || case when t.tgtype & 64 <> 0 then ' INSTEAD OF ' else ' FOR ' end
          || array_to_string(array_remove(array[case when t.tgtype & 4 <> 0 then 'INSERT' end, case when t.tgtype & 16 <> 0 then 'UPDATE' end,
                                                case when t.tgtype & 8 <> 0 then 'DELETE' end], null), ', ')
          || E' AS\r\n' || btrim(p.prosrc, E' \r\n')
   from dm_sqlserver.dm_owners o join pg_class c on c.relnamespace = o.oid
   join pg_trigger t on t.tgrelid = c.oid and not t.tgisinternal join pg_proc p on p.oid = t.tgfoid
   union all
   select p.oid::int8::int4, 'CREATE ' || case p.prokind when 'p' then 'PROCEDURE ' else 'FUNCTION ' end || p.proname
          || coalesce(case when p.prokind = 'p' then ' ' else ' (' end
                      || string_agg('@' || coalesce(a.name, 'p' || a.n) || ' ' || (select m.name from dm_sqlserver.dm_type(t.typname) m union all select 'varchar' limit 1)
                                    || case a.mode when 'o' then ' OUTPUT' when 'b' then ' OUTPUT' else '' end, ', ' order by a.n)
                      || case when p.prokind = 'p' then '' else ')' end, case when p.prokind = 'p' then '' else ' ()' end)
          || case when p.prokind = 'f' then ' RETURNS ' || (select coalesce((select m.name from dm_sqlserver.dm_type(r.typname) m), 'varchar') from pg_type r where r.oid = p.prorettype) else '' end
          || E' AS\r\n' || regexp_replace(btrim(p.prosrc, E' \r\n'), coalesce('\m(' || array_to_string(p.proargnames, '|') || ')\M', '^\b$'), '@\1', 'g')
   from dm_sqlserver.dm_owners o
   join pg_proc p on p.pronamespace = o.oid and p.prokind in ('f', 'p') and p.prorettype <> 'trigger'::regtype
   left join lateral unnest(coalesce(p.proallargtypes, p.proargtypes::oid[]), p.proargnames, p.proargmodes) with ordinality a(type, name, mode, n) on coalesce(a.mode, 'i') in ('i', 'o', 'b')
   left join pg_type t on t.oid = a.type
   group by p.oid, p.prokind, p.proname, p.prorettype, p.prosrc
   union all
   select k.oid::int8::int4, '(' || dm_sqlserver.dm_expr(pg_get_expr(k.conbin, k.conrelid)) || ')'
   from dm_sqlserver.dm_owners o join pg_constraint k on k.connamespace = o.oid and k.contype = 'c'
   union all
   select default_id, '(' || default_text || ')' from dm_sqlserver.dm_columns where default_id is not null;

create or replace view dm_sqlserver.syscomments as
   select d.id, 1::smallint as number, s.n::smallint as colid, 0 as status, substr(d.text, (s.n - 1) * 4000 + 1, 4000) as text
   from dm_sqlserver.dm_text d cross join lateral generate_series(1, greatest(1, (length(d.text) + 3999) / 4000)) s(n);

-- The one default filegroup (status 16) and its one file, sizes in 8 KB pages.
create or replace view dm_sqlserver.sysfilegroups as
   select 1::smallint as groupid, 0 as allocpolicy, 16 as status, 'PRIMARY'::text as groupname
   from pg_database d where d.datname = current_database();

create or replace view dm_sqlserver.sysfiles as
   select 1::smallint as fileid, 1::smallint as groupid, (pg_database_size(d.oid) / 8192)::int as size, -1 as maxsize, 128 as growth,
          2 as status, 0 as perf, d.datname::text as name, 'base/' || d.oid as filename
   from pg_database d where d.datname = current_database();

-- INFORMATION_SCHEMA.COLUMNS and CHECK_CONSTRAINTS in SQL Server's forms (the ADODB replacement
-- sends "db".INFORMATION_SCHEMA.X as X).
create or replace view dm_sqlserver.columns as
   select current_database()::text as table_catalog, owner as table_schema, table_name, name as column_name, colid as ordinal_position,
          case when default_id is not null then '(' || default_text || ')' end as column_default,
          case when nullable then 'YES' else 'NO' end as is_nullable, type_name as data_type,
          case when char_length is not null then char_length when type_name in ('text', 'image') then 2147483647 end as character_maximum_length,
          case when type_name not in ('varchar', 'char', 'text', 'image', 'datetime') then prec end::smallint as numeric_precision,
          case when type_name not in ('varchar', 'char', 'text', 'image', 'datetime') then scale end as numeric_scale,
          case when type_name = 'datetime' then 3 end::smallint as datetime_precision,
          case when is_domain then current_database()::text end as domain_catalog, case when is_domain then owner end as domain_schema, domain_name
   from dm_sqlserver.dm_columns;

create or replace view dm_sqlserver.check_constraints as
   select current_database()::text as constraint_catalog, o.name as constraint_schema, k.conname::text as constraint_name,
          '(' || dm_sqlserver.dm_expr(pg_get_expr(k.conbin, k.conrelid)) || ')' as check_clause
   from dm_sqlserver.dm_owners o join pg_constraint k on k.connamespace = o.oid and k.contype = 'c' and k.conrelid <> 0;

-- sp_stored_procedures: the owner's procedures ("name;1") and functions ("name;0").
create or replace function dm_sqlserver.sp_stored_procedures(sp_name text default null, sp_owner text default null, sp_qualifier text default null)
   returns table(procedure_qualifier text, procedure_owner text, procedure_name text, num_input_params int, num_output_params int,
                 num_result_sets int, remarks text, procedure_type smallint) language sql stable as $$
   select current_database()::text, u.name, o.name || case o.type when 'P' then ';1' else ';0' end, -1, -1, -1, null::text,
          (case o.type when 'P' then 2 else 3 end)::smallint
   from dm_sqlserver.sysobjects o join dm_sqlserver.sysusers u on u.uid = o.uid
   where o.type in ('P', 'FN') and (sp_owner is null or u.name like sp_owner) and (sp_name is null or o.name like sp_name)
   order by 2, 3
$$;
