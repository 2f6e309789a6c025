-- Stand-in for an Oracle server's data dictionary, for the add-in's Oracle reader
-- (Oracle80Schema) running through the ADODB replacement against PostgreSQL.
-- Run it once in the PostgreSQL database the ADODB replacement connects to (see README):
--   psql -d <database> -f stubs/OracleDictionary.sql
-- It creates, in the schema dm_oracle (put on the database's search path), views with the Oracle
-- dictionary names and columns that the reader queries, and the INSTR function it calls. Every
-- row is computed from PostgreSQL's own catalogue: each PostgreSQL schema that holds the user's
-- objects is an Oracle owner, and names show in upper case, as Oracle keeps unquoted names.

set client_min_messages = warning;
create schema if not exists dm_oracle;
set search_path = dm_oracle, pg_catalog;

do $$ begin
   execute format('alter database %I set search_path = "$user", public, dm_oracle', current_database());
end $$;

-- The schemas that count as owners: all but PostgreSQL's own and this dictionary's.
create or replace view dm_oracle.dm_owners as
   select n.oid, n.nspname, upper(n.nspname) as owner
   from pg_namespace n
   where n.nspname not in ('pg_catalog', 'information_schema', 'dm_oracle', 'dm_sqlserver', 'dm_sybase', 'syscat', 'sysibm')
     and n.nspname not like 'pg\_toast%' and n.nspname not like 'pg\_temp%';

-- Tablespace of a relation (0 is the database's default tablespace).
create or replace function dm_oracle.dm_tablespace(spc oid) returns text language sql stable as $$
   select upper(t.spcname::text) from pg_tablespace t
   where t.oid = case when spc = 0 then (select d.dattablespace from pg_database d where d.datname = current_database()) else spc end
$$;

-- Oracle's INSTR(string, substring): position of the first occurrence, 0 if none.
create or replace function dm_oracle.instr(str text, sub text) returns integer language sql immutable as $$
   select strpos(str, sub)
$$;

-- A PostgreSQL type's name as Oracle's.
create or replace function dm_oracle.dm_data_type(typname name) returns text language sql immutable as $$
   select case typname
             when 'int2' then 'NUMBER' when 'int4' then 'NUMBER' when 'int8' then 'NUMBER' when 'numeric' then 'NUMBER'
             when 'float4' then 'FLOAT' when 'float8' then 'FLOAT'
             when 'varchar' then 'VARCHAR2' when 'bpchar' then 'CHAR' when 'text' then 'CLOB'
             when 'date' then 'DATE' when 'timestamp' then 'DATE' when 'timestamptz' then 'DATE'
             when 'bytea' then 'BLOB' when 'bool' then 'NUMBER'
             else upper(typname::text) end
$$;

-- A PostgreSQL column type as Oracle's DATA_TYPE, DATA_LENGTH, DATA_PRECISION, DATA_SCALE.
create or replace view dm_oracle.dm_columns as
   select o.owner, c.oid as relid, upper(c.relname) as table_name, c.relkind, a.attnum,
          upper(a.attname) as column_name,
          (row_number() over (partition by c.oid order by a.attnum))::int as column_id,
          dm_oracle.dm_data_type(t.typname) as data_type,
          (case when t.typname in ('varchar', 'bpchar') then case when a.atttypmod > 4 then a.atttypmod - 4 else 4000 end
                when t.typname in ('date', 'timestamp', 'timestamptz') then 7
                when t.typname in ('int2', 'int4', 'int8', 'numeric', 'float4', 'float8', 'bool') then 22
                when t.typname in ('text', 'bytea') then 4000
                else greatest(t.typlen, 0) end)::int as data_length,
          (case t.typname when 'int2' then 5 when 'int4' then 10 when 'int8' then 19 when 'bool' then 1
                when 'float4' then 63 when 'float8' then 126
                when 'numeric' then case when a.atttypmod > 4 then (a.atttypmod - 4) >> 16 end end)::int as data_precision,
          (case when t.typname in ('int2', 'int4', 'int8', 'bool') then 0
                when t.typname = 'numeric' and a.atttypmod > 4 then (a.atttypmod - 4) & 65535 end)::int as data_scale,
          case when a.attnotnull then 'N' else 'Y' end as nullable,
          regexp_replace(pg_get_expr(d.adbin, d.adrelid), '::[a-z ]+(\([0-9, ]+\))?(\[\])?$', '') as data_default,
          (case when t.typname in ('varchar', 'bpchar') then case when a.atttypmod > 4 then a.atttypmod - 4 else 4000 end end)::int as char_col_decl_length
   from dm_oracle.dm_owners o
   join pg_class c on c.relnamespace = o.oid and c.relkind in ('r', 'p', 'v', 'm')
   join pg_attribute a on a.attrelid = c.oid and a.attnum > 0 and not a.attisdropped
   join pg_type t on t.oid = a.atttypid
   left join pg_attrdef d on d.adrelid = c.oid and d.adnum = a.attnum;

create or replace view dm_oracle.all_tables as
   select o.owner, upper(c.relname) as table_name, dm_oracle.dm_tablespace(c.reltablespace) as tablespace_name,
          null::text as cluster_name, null::text as iot_name,
          (100 - coalesce((select substr(x, 12)::int from unnest(c.reloptions) x where x like 'fillfactor=%'), 100))::int as pct_free,
          null::int as pct_used, null::int as initial_extent, null::int as next_extent, null::int as min_extents, null::int as max_extents,
          (case when c.relpersistence = 't' then 'Y' else 'N' end) as temporary
   from dm_oracle.dm_owners o join pg_class c on c.relnamespace = o.oid
   where c.relkind in ('r', 'p');

create or replace view dm_oracle.all_tab_columns as
   select owner, table_name, column_name, data_type, data_length, data_precision, data_scale, nullable, column_id,
          length(data_default)::int as default_length, data_default, char_col_decl_length
   from dm_oracle.dm_columns;

create or replace view dm_oracle.all_constraints as
   select o.owner, upper(con.conname) as constraint_name,
          case con.contype when 'p' then 'P' when 'u' then 'U' when 'f' then 'R' else 'C' end as constraint_type,
          upper(c.relname) as table_name,
          case when con.contype = 'c' then regexp_replace(pg_get_constraintdef(con.oid), '^CHECK \((.*)\)( NO INHERIT)?$', '\1') end as search_condition,
          upper(rn.nspname) as r_owner, upper(rc.conname) as r_constraint_name,
          case when con.contype <> 'f' then null when con.confdeltype = 'c' then 'CASCADE' when con.confdeltype = 'n' then 'SET NULL' else 'NO ACTION' end as delete_rule,
          case when con.convalidated then 'ENABLED' else 'DISABLED' end as status,
          case when con.condeferrable then 'DEFERRABLE' else 'NOT DEFERRABLE' end as deferrable,
          case when con.condeferred then 'DEFERRED' else 'IMMEDIATE' end as deferred,
          case when con.convalidated then 'VALIDATED' else 'NOT VALIDATED' end as validated,
          'USER NAME' as generated,
          case when con.contype in ('p', 'u') then o.owner end as index_owner,
          case when con.contype in ('p', 'u') then upper(ic.relname) end as index_name
   from dm_oracle.dm_owners o
   join pg_class c on c.relnamespace = o.oid
   join pg_constraint con on con.conrelid = c.oid and con.contype in ('p', 'u', 'f', 'c')
   left join pg_class ic on ic.oid = con.conindid
   left join pg_constraint rc on con.contype = 'f' and rc.conrelid = con.confrelid and rc.conindid = con.conindid and rc.contype in ('p', 'u')
   left join pg_class rt on rt.oid = rc.conrelid
   left join pg_namespace rn on rn.oid = rt.relnamespace;

create or replace view dm_oracle.all_cons_columns as
   select o.owner, upper(con.conname) as constraint_name, upper(c.relname) as table_name, upper(a.attname) as column_name,
          (case when con.contype <> 'c' then k.ord end)::int as position
   from dm_oracle.dm_owners o
   join pg_class c on c.relnamespace = o.oid
   join pg_constraint con on con.conrelid = c.oid and con.contype in ('p', 'u', 'f', 'c')
   cross join lateral unnest(con.conkey) with ordinality k(attnum, ord)
   join pg_attribute a on a.attrelid = c.oid and a.attnum = k.attnum;

create or replace view dm_oracle.all_indexes as
   select o.owner, upper(ic.relname) as index_name, 'NORMAL' as index_type, o.owner as table_owner, upper(c.relname) as table_name,
          'TABLE' as table_type, case when i.indisunique then 'UNIQUE' else 'NONUNIQUE' end as uniqueness,
          dm_oracle.dm_tablespace(ic.reltablespace) as tablespace_name,
          null::int as initial_extent, null::int as next_extent, null::int as max_extents, null::int as pct_threshold,
          (100 - coalesce((select substr(x, 12)::int from unnest(ic.reloptions) x where x like 'fillfactor=%'), 90))::int as pct_free
   from dm_oracle.dm_owners o
   join pg_class c on c.relnamespace = o.oid and c.relkind in ('r', 'p', 'm')
   join pg_index i on i.indrelid = c.oid
   join pg_class ic on ic.oid = i.indexrelid;

create or replace view dm_oracle.all_views as
   select o.owner, upper(c.relname) as view_name, length(pg_get_viewdef(c.oid))::int as text_length, pg_get_viewdef(c.oid) as text
   from dm_oracle.dm_owners o join pg_class c on c.relnamespace = o.oid
   where c.relkind in ('v', 'm');

-- A procedure or function as Oracle keeps it: "PROCEDURE NAME (ARG IN type, ...) IS" or "FUNCTION
-- NAME (...) RETURN type IS", then its body (without PL/pgSQL's DECLARE), a row a line, in order.
-- A trigger's function is its body (ALL_TRIGGERS), not a unit of its own.
create or replace view dm_oracle.all_source as
   select o.owner, upper(p.proname) as name, case p.prokind when 'p' then 'PROCEDURE' else 'FUNCTION' end as type,
          l.line::int as line, l.text collate "default" || chr(10) as text
   from dm_oracle.dm_owners o
   join pg_proc p on p.pronamespace = o.oid and p.prokind in ('f', 'p') and p.prorettype <> 'trigger'::regtype
   cross join lateral (select coalesce(' (' || string_agg(upper(coalesce(a.name, 'P' || a.n)) || case a.mode when 'o' then ' OUT ' when 'b' then ' IN OUT ' else ' IN ' end
                                                         || dm_oracle.dm_data_type(t.typname), ', ' order by a.n) || ')', '') as args
                       from unnest(coalesce(p.proallargtypes, p.proargtypes::oid[]), p.proargnames, p.proargmodes) with ordinality a(type, name, mode, n)
                       join pg_type t on t.oid = a.type
                       where coalesce(a.mode, 'i') in ('i', 'o', 'b')) h
   cross join lateral regexp_split_to_table(case p.prokind when 'p' then 'PROCEDURE ' else 'FUNCTION ' end || upper(p.proname) || h.args
                                            || case when p.prokind = 'f' then ' RETURN ' || (select dm_oracle.dm_data_type(r.typname) from pg_type r where r.oid = p.prorettype) else '' end
                                            || ' IS' || chr(10) || regexp_replace(rtrim(p.prosrc, chr(10)), '^\s*(DECLARE\M)?\s*', '', 'i'), chr(10)) with ordinality l(text, line)
   order by name, line;

create or replace view dm_oracle.all_tab_comments as
   select o.owner, upper(c.relname) as table_name, case when c.relkind in ('v', 'm') then 'VIEW' else 'TABLE' end as table_type,
          obj_description(c.oid, 'pg_class') as comments
   from dm_oracle.dm_owners o join pg_class c on c.relnamespace = o.oid
   where c.relkind in ('r', 'p', 'v', 'm');

create or replace view dm_oracle.all_col_comments as
   select owner, table_name, column_name, col_description(relid, attnum) as comments
   from dm_oracle.dm_columns;

create or replace view dm_oracle.all_triggers as
   select o.owner, upper(t.tgname) as trigger_name,
          (case when t.tgtype & 2 <> 0 then 'BEFORE' when t.tgtype & 64 <> 0 then 'INSTEAD OF' else 'AFTER' end
             || case when t.tgtype & 1 <> 0 then ' EACH ROW' else ' STATEMENT' end) as trigger_type,
          array_to_string(array_remove(array[case when t.tgtype & 4 <> 0 then 'INSERT' end, case when t.tgtype & 16 <> 0 then 'UPDATE' end,
                                             case when t.tgtype & 8 <> 0 then 'DELETE' end], null), ' OR ') as triggering_event,
          o.owner as table_owner, 'TABLE' as base_object_type, upper(c.relname) as table_name, null::text as column_name,
          'REFERENCING NEW AS NEW OLD AS OLD' as referencing_names,
          substring(pg_get_triggerdef(t.oid) from ' WHEN \((.*)\) EXECUTE ') as when_clause,
          case when t.tgenabled = 'D' then 'DISABLED' else 'ENABLED' end as status,
          regexp_replace(pg_get_triggerdef(t.oid), '^CREATE (CONSTRAINT )?TRIGGER (.*?)( WHEN \(.*\))? EXECUTE (FUNCTION|PROCEDURE) .*$', '\2') || chr(10) as description,
          'PL/SQL' as action_type, p.prosrc as trigger_body
   from dm_oracle.dm_owners o
   join pg_class c on c.relnamespace = o.oid
   join pg_trigger t on t.tgrelid = c.oid and not t.tgisinternal
   join pg_proc p on p.oid = t.tgfoid;

create or replace view dm_oracle.all_objects as
   select o.owner, upper(c.relname) as object_name, null::text as subobject_name, c.oid::bigint as object_id, c.relfilenode::bigint as data_object_id,
          case c.relkind when 'v' then 'VIEW' when 'm' then 'VIEW' when 'i' then 'INDEX' when 'S' then 'SEQUENCE' else 'TABLE' end as object_type,
          'VALID' as status, case when c.relpersistence = 't' then 'Y' else 'N' end as temporary, 'N' as generated, 'N' as secondary
   from dm_oracle.dm_owners o join pg_class c on c.relnamespace = o.oid
   where c.relkind in ('r', 'p', 'v', 'm', 'i', 'S')
   union all
   select o.owner, upper(p.proname), null, p.oid::bigint, null, case p.prokind when 'p' then 'PROCEDURE' else 'FUNCTION' end,
          'VALID', 'N', 'N', 'N'
   from dm_oracle.dm_owners o join pg_proc p on p.pronamespace = o.oid and p.prokind in ('f', 'p')
   union all
   select o.owner, upper(t.tgname), null, t.oid::bigint, null, 'TRIGGER', case when t.tgenabled = 'D' then 'INVALID' else 'VALID' end, 'N', 'N', 'N'
   from dm_oracle.dm_owners o join pg_class c on c.relnamespace = o.oid join pg_trigger t on t.tgrelid = c.oid and not t.tgisinternal;

create or replace view dm_oracle.all_dependencies as
   select distinct o.owner, upper(v.relname) as name, 'VIEW' as type,
          upper(rn.nspname) as referenced_owner, upper(r.relname) as referenced_name,
          case when r.relkind in ('v', 'm') then 'VIEW' else 'TABLE' end as referenced_type,
          null::text as referenced_link_name, 'HARD' as dependency_type
   from dm_oracle.dm_owners o
   join pg_class v on v.relnamespace = o.oid and v.relkind in ('v', 'm')
   join pg_rewrite w on w.ev_class = v.oid
   join pg_depend d on d.classid = 'pg_rewrite'::regclass and d.objid = w.oid and d.refclassid = 'pg_class'::regclass
   join pg_class r on r.oid = d.refobjid and r.oid <> v.oid
   join pg_namespace rn on rn.oid = r.relnamespace;

create or replace view dm_oracle.user_tablespaces as
   select upper(t.spcname::text) as tablespace_name, current_setting('block_size')::int as block_size,
          null::int as initial_extent, null::int as next_extent, null::int as min_extents, null::int as max_extents, null::int as pct_increase,
          'ONLINE' as status, 'PERMANENT' as contents, 'LOGGING' as logging, 'LOCAL' as extent_management, 'SYSTEM' as allocation_type
   from pg_tablespace t;

create or replace view dm_oracle.dba_data_files as
   select coalesce(nullif(pg_tablespace_location(t.oid), ''), case when t.spcname = 'pg_global' then 'global' else 'base' end) as file_name,
          t.oid::int as file_id, upper(t.spcname::text) as tablespace_name,
          pg_tablespace_size(t.oid) as bytes, (pg_tablespace_size(t.oid) / current_setting('block_size')::int) as blocks,
          'AVAILABLE' as status, 'YES' as autoextensible, 0::bigint as maxbytes, 0::bigint as maxblocks, 1 as increment_by
   from pg_tablespace t;
