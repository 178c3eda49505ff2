-- Stand-in for SQL Server (the TDS endpoint handing the work to PostgreSQL): the SQL Server
-- names that translated statements use, created once in each PostgreSQL database it serves.
CREATE SCHEMA IF NOT EXISTS dbo;
CREATE SCHEMA sys;
-- datetime keeps SQL Server's range, so an out-of-range DateTime fails on the way in as there.
CREATE DOMAIN sys.datetime AS timestamp(3) CONSTRAINT datetime_range CHECK (VALUE >= '1753-01-01');

CREATE VIEW sys.databases AS SELECT datname::text AS name, oid::int AS database_id FROM pg_database;
CREATE VIEW sys.columns AS
    SELECT attrelid::int AS object_id, attnum::int AS column_id, attname::text AS name
    FROM pg_attribute WHERE attnum > 0 AND NOT attisdropped;
-- Column defaults are no constraints here; each is named DF_<table>_<column>.
CREATE VIEW sys.default_constraints AS
    SELECT ('DF_' || c.relname || '_' || a.attname)::text AS name, d.adrelid::int AS parent_object_id,
        d.adnum::int AS parent_column_id
    FROM pg_attrdef d JOIN pg_class c ON c.oid = d.adrelid
        JOIN pg_attribute a ON a.attrelid = d.adrelid AND a.attnum = d.adnum;

-- 'dbo.T', '[dbo].[T]' or 'T' (schema dbo): a table, view, index or constraint, case kept.
CREATE FUNCTION sys.object_id(n text, kind text DEFAULT NULL) RETURNS int LANGUAGE plpgsql STABLE AS $$
DECLARE
    p text[] := ARRAY(SELECT trim(BOTH '[]' FROM m[1]) FROM regexp_matches(n, '(\[[^\]]*\]|[^.]+)', 'g') m);
    s text := CASE WHEN cardinality(p) > 1 THEN p[cardinality(p) - 1] ELSE 'dbo' END;
BEGIN
    RETURN coalesce(
        (SELECT c.oid::int FROM pg_class c JOIN pg_namespace ns ON ns.oid = c.relnamespace
            WHERE ns.nspname = s AND c.relname = p[cardinality(p)]),
        (SELECT k.oid::int FROM pg_constraint k JOIN pg_namespace ns ON ns.oid = k.connamespace
            WHERE ns.nspname = s AND k.conname = p[cardinality(p)] LIMIT 1));
END $$;
CREATE FUNCTION sys.col_name(t int, c int) RETURNS text LANGUAGE sql STABLE AS
    $$ SELECT attname::text FROM pg_attribute WHERE attrelid = t::oid AND attnum = c $$;
CREATE FUNCTION sys.db_id(n text) RETURNS int LANGUAGE sql STABLE AS
    $$ SELECT oid::int FROM pg_database WHERE datname = n $$;
-- Only what callers compare: EngineEdition 3 (Enterprise, not Azure's 5).
CREATE FUNCTION sys.serverproperty(n text) RETURNS int LANGUAGE sql IMMUTABLE AS
    $$ SELECT CASE lower(n) WHEN 'engineedition' THEN 3 END $$;
CREATE FUNCTION sys.scope_identity() RETURNS bigint LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN lastval();
EXCEPTION WHEN object_not_in_prerequisite_state THEN
    RETURN NULL;
END $$;
CREATE FUNCTION sys.len(s text) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT length(rtrim(s)) $$;
CREATE FUNCTION sys.getdate() RETURNS timestamp(3) LANGUAGE sql VOLATILE AS $$ SELECT clock_timestamp()::timestamp(3) $$;

-- ALTER TABLE t DROP CONSTRAINT n: a default (see above) is dropped from its column.
CREATE PROCEDURE sys.drop_constraint(t text, n text) LANGUAGE plpgsql AS $$
DECLARE
    c text := (SELECT sys.col_name(parent_object_id, parent_column_id) FROM sys.default_constraints
        WHERE parent_object_id = sys.object_id(t) AND name = n);
BEGIN
    EXECUTE format(CASE WHEN c IS NULL THEN 'ALTER TABLE %s DROP CONSTRAINT %I' ELSE 'ALTER TABLE %s ALTER COLUMN %I DROP DEFAULT' END,
        sys.object_id(t)::oid::regclass, coalesce(c, n));
END $$;

-- String concatenation with +, and bit (boolean) columns compared with 0 and 1.
CREATE OPERATOR sys.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
CREATE FUNCTION sys.bit_eq(boolean, int) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT $1 = ($2 <> 0) $$;
CREATE FUNCTION sys.bit_ne(boolean, int) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT $1 <> ($2 <> 0) $$;
CREATE FUNCTION sys.bit_eq(int, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT $2 = ($1 <> 0) $$;
CREATE FUNCTION sys.bit_ne(int, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT $2 <> ($1 <> 0) $$;
CREATE OPERATOR sys.= (LEFTARG = boolean, RIGHTARG = int, FUNCTION = sys.bit_eq);
CREATE OPERATOR sys.<> (LEFTARG = boolean, RIGHTARG = int, FUNCTION = sys.bit_ne);
CREATE OPERATOR sys.= (LEFTARG = int, RIGHTARG = boolean, FUNCTION = sys.bit_eq);
CREATE OPERATOR sys.<> (LEFTARG = int, RIGHTARG = boolean, FUNCTION = sys.bit_ne);
