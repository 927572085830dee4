// Stand-in for Microsoft SQL Server's system catalog: the sys views (databases, objects,
// sysobjects, tables, views, columns, indexes, index_columns) and the built-in functions the
// project calls, made as PostgreSQL functions in schema sys. Each SQL Server database is a
// PostgreSQL schema; catalog names compare case-insensitively, as under a _CI_ collation.
namespace SqlServerStandIn
{
    static class Catalog
    {
        /// <summary>
        /// Here an index's index_id is its PostgreSQL oid and its type is always 2, while SQL
        /// Server numbers indexes per table, gives a clustered index type 1 and keeps a type-0 row
        /// for a heap. sys.object_id ignores its kind argument, which SQL Server uses to filter.
        /// sys.object_definition reads only column defaults, while SQL Server's also returns the
        /// text of views, procedures and triggers. sys.databases lists only the schemas that stand
        /// for databases, so tempdb, model and msdb, always present in SQL Server, do not appear.
        /// </summary>
        public const string Install = @"
select pg_advisory_xact_lock(1433);
create schema if not exists sys;
create schema if not exists master;
create collation if not exists sys.ci (provider = icu, locale = 'und-u-ks-level2', deterministic = false);
do $$ begin
  if not exists (select 1 from pg_type t join pg_namespace n on n.oid = t.typnamespace where n.nspname = 'sys' and t.typname = 'sname') then
    create domain sys.sname as text collate sys.ci;
  end if;
end $$;
create or replace function sys.databases(db text) returns table(database_id int, name sys.sname) language sql stable as $$
  select oid::int, nspname::text from pg_namespace
  where nspname not like 'pg\_%' and nspname not in ('information_schema', 'sys', 'public') $$;
create or replace function sys.objects(db text) returns table(object_id int, name sys.sname, type text, parent_object_id int) language sql stable as $$
  select c.oid::int, c.relname::text, case c.relkind when 'v' then 'V' else 'U' end, 0
    from pg_class c join pg_namespace n on n.oid = c.relnamespace where n.nspname = lower(db) and c.relkind in ('r', 'v', 'p')
  union all
  select t.oid::int, t.tgname::text, 'TR', t.tgrelid::int
    from pg_trigger t join pg_class c on c.oid = t.tgrelid join pg_namespace n on n.oid = c.relnamespace
    where n.nspname = lower(db) and not t.tgisinternal
  union all
  select p.oid::int, p.proname::text, 'P', 0
    from pg_proc p join pg_namespace n on n.oid = p.pronamespace where n.nspname = lower(db) and p.prorettype <> 'trigger'::regtype $$;
create or replace function sys.sysobjects(db text) returns table(id int, name sys.sname, type text, xtype text, parent_obj int) language sql stable as $$
  select object_id, name, type, type, parent_object_id from sys.objects(db) $$;
create or replace function sys.tables(db text) returns table(object_id int, name sys.sname) language sql stable as $$
  select object_id, name from sys.objects(db) where type = 'U' $$;
create or replace function sys.views(db text) returns table(object_id int, name sys.sname) language sql stable as $$
  select object_id, name from sys.objects(db) where type = 'V' $$;
create or replace function sys.typeinfo(typ oid, m int, out id int, out len int, out prec int, out scale int) language sql immutable as $$
  select case t when 'int4' then 56 when 'int8' then 127 when 'int2' then 52 when 'bool' then 104 when 'numeric' then 106
      when 'float8' then 62 when 'float4' then 59 when 'timestamp' then case when m = 3 then 61 else 42 end when 'timestamptz' then 43
      when 'date' then 40 when 'time' then 41 when 'uuid' then 36 when 'bytea' then 165 when 'bpchar' then 239 when 'xml' then 241 else 231 end,
    case t when 'int4' then 4 when 'int8' then 8 when 'int2' then 2 when 'bool' then 1 when 'numeric' then 17 when 'float8' then 8
      when 'float4' then 4 when 'timestamp' then 8 when 'timestamptz' then 10 when 'date' then 3 when 'time' then 5 when 'uuid' then 16
      when 'varchar' then case when m > 4 then (m - 4) * 2 else -1 end when 'bpchar' then (m - 4) * 2 else -1 end,
    case t when 'int4' then 10 when 'int8' then 19 when 'int2' then 5 when 'bool' then 1
      when 'numeric' then case when m > 4 then ((m - 4) >> 16) & 65535 else 38 end
      when 'float8' then 53 when 'float4' then 24 when 'timestamp' then 23 when 'date' then 10 else 0 end,
    case t when 'numeric' then case when m > 4 then (m - 4) & 65535 else 10 end
      when 'timestamp' then case when m < 0 then 6 else m end when 'time' then 7 else 0 end
  from (select typname::text t from pg_type where oid = typ) x $$;
create or replace function sys.columns(db text) returns table(object_id int, column_id int, name sys.sname, system_type_id int,
    user_type_id int, max_length int, ""precision"" int, scale int, is_nullable boolean, is_identity boolean, default_object_id int)
  language sql stable as $$
  select a.attrelid::int, a.attnum::int, a.attname::text, x.id, x.id, x.len, x.prec, x.scale, not a.attnotnull,
      a.attidentity <> '', coalesce(d.oid::int, 0)
  from pg_attribute a join pg_class c on c.oid = a.attrelid join pg_namespace n on n.oid = c.relnamespace
    left join pg_attrdef d on d.adrelid = a.attrelid and d.adnum = a.attnum
    cross join lateral sys.typeinfo(a.atttypid, a.atttypmod) x
  where n.nspname = lower(db) and c.relkind in ('r', 'v', 'p') and a.attnum > 0 and not a.attisdropped $$;
create or replace function sys.indexes(db text) returns table(object_id int, index_id int, name sys.sname, type int,
    is_unique boolean, is_primary_key boolean) language sql stable as $$
  select i.indrelid::int, i.indexrelid::int, ic.relname::text, 2, i.indisunique, i.indisprimary
  from pg_index i join pg_class ic on ic.oid = i.indexrelid join pg_namespace n on n.oid = ic.relnamespace
  where n.nspname = lower(db) $$;
create or replace function sys.index_columns(db text) returns table(object_id int, index_id int, index_column_id int, column_id int,
    key_ordinal int, is_descending_key boolean, is_included_column boolean) language sql stable as $$
  select i.indrelid::int, i.indexrelid::int, k.n, i.indkey[k.n - 1]::int, k.n, (i.indoption[k.n - 1] & 1) = 1, k.n > i.indnkeyatts
  from pg_index i join pg_class ic on ic.oid = i.indexrelid join pg_namespace n on n.oid = ic.relnamespace
    cross join generate_series(1, i.indnatts::int) k(n)
  where n.nspname = lower(db) $$;
create or replace function sys.object_definition(id int) returns text language sql stable as $$
  select pg_get_expr(adbin, adrelid) from pg_attrdef where oid = id::oid $$;
create or replace function sys.object_id(name text, kind text = null) returns int language plpgsql stable as $$
declare p text[] := string_to_array(lower(replace(replace(name, '[', ''), ']', '')), '.');
begin
  return (select c.oid::int from pg_class c join pg_namespace n on n.oid = c.relnamespace
    where c.relname = p[array_length(p, 1)] and n.nspname = case when array_length(p, 1) = 3 then p[1] else current_schema() end);
end $$;
create or replace function sys.getdate() returns timestamp language sql stable as $$ select localtimestamp(3) $$;
create or replace function sys.getutcdate() returns timestamp language sql stable as $$ select (now() at time zone 'utc')::timestamp(3) $$;
create or replace function sys.newid() returns uuid language sql volatile as $$ select gen_random_uuid() $$;
create or replace function sys.db_name() returns text language sql stable as $$ select current_schema()::text $$;
create or replace function sys.booleq(a boolean, b int) returns boolean language sql immutable as $$ select a = (b <> 0) $$;
do $$ begin
  if not exists (select 1 from pg_operator o join pg_namespace n on n.oid = o.oprnamespace where n.nspname = 'sys' and o.oprname = '=') then
    create operator sys.= (leftarg = boolean, rightarg = int, function = sys.booleq);
  end if;
end $$;
";
    }
}
