-- Stands in for SQL Server's built-ins and system views that the T-SQL rewriter leaves to PostgreSQL
-- (loaded by scripts/db-start.sh into every database it creates, before db/*.sql).
CREATE SCHEMA compat;
ALTER DATABASE :"DBNAME" SET search_path = public, compat;
SET search_path = compat;
UPDATE pg_cast SET castcontext = 'i' WHERE castsource = 'int4'::regtype AND casttarget = 'bool'::regtype; -- bit columns take 0/1
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);                                     -- string +
CREATE FUNCTION getdate() RETURNS timestamp LANGUAGE sql STABLE AS                                          -- datetime steps: .000 .003 .007
  $$ SELECT date_trunc('second', t) + round(round((extract(microseconds FROM t)::numeric % 1000000) * 0.0003) * 10 / 3)::float8 * interval '1 ms'
     FROM (SELECT LOCALTIMESTAMP AS t) x $$;
CREATE FUNCTION add_days(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT $1 + $2 * interval '1 day' $$;
CREATE FUNCTION sub_days(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT $1 - $2 * interval '1 day' $$;
CREATE OPERATOR + (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = add_days);                            -- datetime + days
CREATE OPERATOR - (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = sub_days);
CREATE FUNCTION charindex(text, text, int DEFAULT 1) RETURNS int LANGUAGE sql IMMUTABLE AS
  $$ SELECT CASE WHEN strpos(substr($2, $3), $1) = 0 THEN 0 ELSE strpos(substr($2, $3), $1) + greatest($3, 1) - 1 END $$;
CREATE FUNCTION length(numeric) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT length($1::text) $$;                 -- LEN of a number: of its text
CREATE FUNCTION space(int) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT repeat(' ', $1) $$;
CREATE FUNCTION dateadd(text, int, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
  SELECT $3 + $2 * CASE $1 WHEN 'year' THEN interval '1 year' WHEN 'yy' THEN interval '1 year' WHEN 'month' THEN interval '1 month' WHEN 'mm' THEN interval '1 month'
    WHEN 'day' THEN interval '1 day' WHEN 'dd' THEN interval '1 day' WHEN 'd' THEN interval '1 day' WHEN 'week' THEN interval '1 week' WHEN 'wk' THEN interval '1 week'
    WHEN 'hour' THEN interval '1 hour' WHEN 'hh' THEN interval '1 hour' WHEN 'minute' THEN interval '1 minute' WHEN 'mi' THEN interval '1 minute'
    WHEN 'second' THEN interval '1 second' WHEN 'ss' THEN interval '1 second' WHEN 'ms' THEN interval '1 millisecond' WHEN 'millisecond' THEN interval '1 millisecond' END $$;
CREATE FUNCTION datepart(text, timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN $1 IN ('dw', 'weekday') THEN extract(dow FROM $2)::int + 1 ELSE date_part(
    (CASE WHEN $1 IN ('yy', 'yyyy') THEN 'year' WHEN $1 IN ('q', 'qq') THEN 'quarter' WHEN $1 IN ('mm', 'm') THEN 'month' WHEN $1 IN ('dd', 'd') THEN 'day'
      WHEN $1 = 'hh' THEN 'hour' WHEN $1 IN ('mi', 'n') THEN 'minute' WHEN $1 IN ('ss', 's') THEN 'second' WHEN $1 = 'ms' THEN 'milliseconds'
      WHEN $1 IN ('dy', 'y', 'dayofyear') THEN 'doy' WHEN $1 IN ('wk', 'ww') THEN 'week' ELSE $1 END), $2)::int END $$;
CREATE FUNCTION datediff(text, timestamp, timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN $1 IN ('year', 'yy') THEN datepart('year', $3) - datepart('year', $2)
    WHEN $1 IN ('month', 'mm') THEN (datepart('year', $3) - datepart('year', $2)) * 12 + datepart('month', $3) - datepart('month', $2)
    WHEN $1 IN ('quarter', 'qq', 'q') THEN (datepart('year', $3) - datepart('year', $2)) * 4 + datepart('q', $3) - datepart('q', $2)
    WHEN $1 IN ('week', 'wk', 'ww') THEN (($3::date - extract(dow FROM $3)::int) - ($2::date - extract(dow FROM $2)::int)) / 7   -- Sundays crossed
    WHEN $1 IN ('day', 'dd', 'd') THEN $3::date - $2::date
    ELSE floor(extract(epoch FROM date_trunc(CASE WHEN $1 IN ('hour', 'hh') THEN 'hour' WHEN $1 IN ('minute', 'mi') THEN 'minute' ELSE 'second' END, $3))
      - extract(epoch FROM date_trunc(CASE WHEN $1 IN ('hour', 'hh') THEN 'hour' WHEN $1 IN ('minute', 'mi') THEN 'minute' ELSE 'second' END, $2)))::int
      / CASE WHEN $1 IN ('hour', 'hh') THEN 3600 WHEN $1 IN ('minute', 'mi') THEN 60 ELSE 1 END END $$;
CREATE FUNCTION year(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT extract(year FROM $1)::int $$;
CREATE FUNCTION month(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT extract(month FROM $1)::int $$;
CREATE FUNCTION day(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT extract(day FROM $1)::int $$;
CREATE FUNCTION object_id(text) RETURNS int LANGUAGE sql STABLE AS $$
  SELECT c.oid::int FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace
    AND lower(c.relname) = lower(regexp_replace($1, '^(\[?dbo\]?\.)?\[?([^\]]*)\]?$', '\2')) LIMIT 1 $$;
CREATE VIEW sysobjects AS
  SELECT c.oid::int AS id, c.relname::text AS name, (CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END)::char(2) AS xtype,
    (CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END)::char(2) AS type, to_timestamp(c.oid::int8)::timestamp AS crdate
  FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'v', 'p')
  UNION ALL SELECT p.oid::int, p.proname::text, 'P', 'P', to_timestamp(p.oid::int8)::timestamp FROM pg_proc p WHERE p.pronamespace = 'public'::regnamespace;
-- syscolumns/systypes: a table's columns (id = sysobjects.id) and their types under SQL Server's names (xtype = xusertype)
CREATE VIEW syscolumns AS
  SELECT a.attrelid::int AS id, a.attnum::smallint AS colid, a.attname::text AS name, a.atttypid::int AS xtype, a.atttypid::int AS xusertype,
    (CASE WHEN a.attlen > 0 THEN a.attlen ELSE greatest(a.atttypmod - 4, -1) END)::smallint AS length
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid
  WHERE c.relnamespace = 'public'::regnamespace AND a.attnum > 0 AND NOT a.attisdropped;
CREATE VIEW systypes AS
  SELECT t.oid::int AS xtype, t.oid::int AS xusertype, t.typlen::smallint AS length,
    (CASE t.typname WHEN 'uuid' THEN 'uniqueidentifier' WHEN 'text' THEN 'nvarchar' WHEN 'varchar' THEN 'nvarchar' WHEN 'bpchar' THEN 'nchar'
      WHEN 'int2' THEN 'smallint' WHEN 'int4' THEN 'int' WHEN 'int8' THEN 'bigint' WHEN 'numeric' THEN 'decimal' WHEN 'float4' THEN 'real'
      WHEN 'float8' THEN 'float' WHEN 'bool' THEN 'bit' WHEN 'bytea' THEN 'image' WHEN 'timestamp' THEN 'datetime' WHEN 'date' THEN 'datetime'
      ELSE t.typname::text END) AS name
  FROM pg_type t WHERE t.typtype = 'b' AND t.typcategory <> 'A';
CREATE VIEW sysdatabases AS SELECT oid::int AS dbid, datname::text AS "Name" FROM pg_database; -- named as the callers write them
CREATE VIEW sysprocesses AS
  SELECT a.pid AS spid, d.oid::int AS dbid, a.usename::text AS loginame FROM pg_stat_activity a JOIN pg_database d ON d.datname = a.datname;
CREATE FUNCTION sp_who() RETURNS TABLE (spid int, status text, loginame text, hostname text, blk text, dbname text, cmd text) LANGUAGE sql AS
  $$ SELECT pid, state, usename::text, client_addr::text, '0', datname::text, left(query, 16) FROM pg_stat_activity WHERE datname IS NOT NULL $$;
-- SqlConnection.GetSchema("DataTypes") (NHibernate reads it at start-up) asks for CLR and table types: there are none.
CREATE FUNCTION assemblyproperty(text, text) RETURNS text LANGUAGE sql AS $$ SELECT NULL::text $$;
CREATE SCHEMA sys;
CREATE VIEW sys.assemblies AS SELECT ''::text AS name, 0 AS assembly_id WHERE false;
CREATE VIEW sys.assembly_types AS
  SELECT ''::text AS assembly_class, 0 AS assembly_id, false AS is_nullable, false AS is_fixed_length, 0 AS max_length WHERE false;
CREATE VIEW sys.types AS SELECT ''::text AS name, false AS is_nullable, 0 AS max_length, false AS is_table_type WHERE false;
