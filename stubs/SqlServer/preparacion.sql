-- Parte del sustituto de SQL Server (stubs/SqlServer): el T-SQL del proyecto se lleva a PostgreSQL.
-- PostgreSQL puro, ejecutado una vez en cada base nueva, antes del esquema (CompraJoyas.Lib/sql/*.sql)
-- y de erp.sql. Crea las funciones y operadores con los que el T-SQL que escribe el código corre
-- sin cambios; lo que no se puede hacer así lo reescribe Traductor.cs.

-- Fechas como texto en la cultura es-ES (dd/MM/yyyy [H:mm:ss]): en esta sesión y en las siguientes.
SET datestyle = 'ISO, DMY';
DO $$ BEGIN
  EXECUTE format('ALTER DATABASE %I SET datestyle = %L', current_database(), 'ISO, DMY');
END $$;

-- 0/1 en una columna BIT (boolean): SQL Server convierte el entero al asignar. Solo con superusuario;
-- sin él se sigue sin esa conversión (el esquema no la necesita).
DO $$ BEGIN
  UPDATE pg_cast SET castcontext = 'a'
   WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;
EXCEPTION WHEN insufficient_privilege THEN NULL;
END $$;

-- Crea un operador si no existe (el archivo se puede volver a ejecutar).
CREATE OR REPLACE FUNCTION tsql_operador(op text, izq regtype, der regtype, fn text) RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = op AND oprleft = izq AND oprright = der) THEN
    EXECUTE format('CREATE OPERATOR %s (LEFTARG = %s, RIGHTARG = %s, FUNCTION = %s)', op, izq, der, fn);
  END IF;
END $$;

-- Texto a fecha: dd/MM/yyyy [H:mm[:ss]] (es-ES) sin depender de DateStyle; lo demás, como lo lea
-- PostgreSQL.
CREATE OR REPLACE FUNCTION tsql_fecha(text) RETURNS timestamp LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN m IS NULL THEN $1::timestamp
    ELSE make_timestamp(m[3]::integer, m[2]::integer, m[1]::integer, coalesce(m[4]::integer, 0),
                        coalesce(m[5]::integer, 0), coalesce(m[6]::double precision, 0)) END
  FROM regexp_match(trim($1), '^(\d{1,2})/(\d{1,2})/(\d{4})(?:\s+(\d{1,2}):(\d{2})(?::(\d{2}(?:\.\d+)?))?)?$') m $$;

-- ISNULL(a, b): el tipo del resultado es el común (como COALESCE); con '' sobre un entero o una
-- fecha, SQL Server convierte '' a 0 o a 01/01/1900; ISNULL(bit, 0) es bit.
CREATE OR REPLACE FUNCTION isnull(anycompatible, anycompatible) RETURNS anycompatible
  LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE OR REPLACE FUNCTION isnull(integer, text) RETURNS integer
  LANGUAGE sql IMMUTABLE AS $$SELECT coalesce($1, coalesce(nullif(trim($2), ''), '0')::integer)$$;
CREATE OR REPLACE FUNCTION isnull(boolean, integer) RETURNS boolean
  LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2 <> 0)';
CREATE OR REPLACE FUNCTION isnull(timestamp, text) RETURNS timestamp
  LANGUAGE sql STABLE AS $$SELECT coalesce($1, tsql_fecha(coalesce(nullif(trim($2), ''), '1900-01-01')))$$;

-- Fechas
CREATE OR REPLACE FUNCTION getdate() RETURNS timestamp
  LANGUAGE sql VOLATILE AS 'SELECT clock_timestamp()::timestamp(3)';
CREATE OR REPLACE FUNCTION getutcdate() RETURNS timestamp
  LANGUAGE sql VOLATILE AS $$SELECT (clock_timestamp() AT TIME ZONE 'UTC')::timestamp(3)$$;
CREATE OR REPLACE FUNCTION sysdatetime() RETURNS timestamp
  LANGUAGE sql VOLATILE AS 'SELECT clock_timestamp()::timestamp';
CREATE OR REPLACE FUNCTION year(timestamp) RETURNS integer
  LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::integer';
CREATE OR REPLACE FUNCTION month(timestamp) RETURNS integer
  LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::integer';
CREATE OR REPLACE FUNCTION day(timestamp) RETURNS integer
  LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::integer';
-- DATEADD/DATEDIFF/DATEPART(parte, ...): Traductor.cs pone la parte entre comillas.
CREATE OR REPLACE FUNCTION tsql_parte(text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE lower($1)
    WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'q' THEN 'quarter' WHEN 'qq' THEN 'quarter'
    WHEN 'm' THEN 'month' WHEN 'mm' THEN 'month' WHEN 'd' THEN 'day' WHEN 'dd' THEN 'day'
    WHEN 'dy' THEN 'doy' WHEN 'y' THEN 'doy' WHEN 'dayofyear' THEN 'doy' WHEN 'wk' THEN 'week'
    WHEN 'ww' THEN 'week' WHEN 'dw' THEN 'dow' WHEN 'weekday' THEN 'dow' WHEN 'hh' THEN 'hour'
    WHEN 'mi' THEN 'minute' WHEN 'n' THEN 'minute' WHEN 'ss' THEN 'second' WHEN 's' THEN 'second'
    WHEN 'ms' THEN 'milliseconds' WHEN 'millisecond' THEN 'milliseconds' ELSE lower($1) END $$;
CREATE OR REPLACE FUNCTION dateadd(text, integer, timestamp) RETURNS timestamp
  LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE tsql_parte($1) WHEN 'quarter' THEN $3 + make_interval(months => 3 * $2)
    WHEN 'doy' THEN $3 + make_interval(days => $2) WHEN 'dow' THEN $3 + make_interval(days => $2)
    WHEN 'milliseconds' THEN $3 + $2 * interval '1 millisecond'
    ELSE $3 + ($2 || ' ' || tsql_parte($1))::interval END $$;
CREATE OR REPLACE FUNCTION datediff(text, timestamp, timestamp) RETURNS integer
  LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE tsql_parte($1)
    WHEN 'year' THEN extract(year FROM $3)::integer - extract(year FROM $2)::integer
    WHEN 'quarter' THEN (extract(year FROM $3)::integer * 4 + extract(quarter FROM $3)::integer)
                      - (extract(year FROM $2)::integer * 4 + extract(quarter FROM $2)::integer)
    WHEN 'month' THEN (extract(year FROM $3)::integer * 12 + extract(month FROM $3)::integer)
                    - (extract(year FROM $2)::integer * 12 + extract(month FROM $2)::integer)
    WHEN 'week' THEN ((date_trunc('day', $3)::date - extract(dow FROM $3)::integer)
                    - (date_trunc('day', $2)::date - extract(dow FROM $2)::integer)) / 7
    WHEN 'hour' THEN floor(extract(epoch FROM date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600)::integer
    WHEN 'minute' THEN floor(extract(epoch FROM date_trunc('minute', $3) - date_trunc('minute', $2)) / 60)::integer
    WHEN 'second' THEN floor(extract(epoch FROM date_trunc('second', $3) - date_trunc('second', $2)))::integer
    ELSE $3::date - $2::date END $$;
CREATE OR REPLACE FUNCTION datepart(text, timestamp) RETURNS integer
  LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE tsql_parte($1) WHEN 'dow' THEN extract(dow FROM $2)::integer + 1
    ELSE date_part(tsql_parte($1), $2)::integer END $$;
-- fecha + n días, fecha - n días
CREATE OR REPLACE FUNCTION tsql_fecha_mas(timestamp, integer) RETURNS timestamp
  LANGUAGE sql IMMUTABLE AS $$SELECT $1 + $2 * interval '1 day'$$;
CREATE OR REPLACE FUNCTION tsql_fecha_menos(timestamp, integer) RETURNS timestamp
  LANGUAGE sql IMMUTABLE AS $$SELECT $1 - $2 * interval '1 day'$$;
SELECT tsql_operador('+', 'timestamp', 'integer', 'tsql_fecha_mas');
SELECT tsql_operador('-', 'timestamp', 'integer', 'tsql_fecha_menos');

-- Cadenas: 'a' + 'b' (NULL si uno es NULL, como en SQL Server), LEN, CHARINDEX, REPLICATE, SPACE
CREATE OR REPLACE FUNCTION tsql_concat(text, text) RETURNS text
  LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1 || $2';
SELECT tsql_operador('+', 'text', 'text', 'tsql_concat');
CREATE OR REPLACE FUNCTION len(text) RETURNS integer
  LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
CREATE OR REPLACE FUNCTION charindex(text, text) RETURNS integer
  LANGUAGE sql IMMUTABLE AS 'SELECT strpos($2, $1)';
CREATE OR REPLACE FUNCTION replicate(text, integer) RETURNS text
  LANGUAGE sql IMMUTABLE AS 'SELECT repeat($1, $2)';
CREATE OR REPLACE FUNCTION space(integer) RETURNS text
  LANGUAGE sql IMMUTABLE AS $$SELECT repeat(' ', $1)$$;

-- Números: ROUND sobre float, POWER(2, x) & n
CREATE OR REPLACE FUNCTION round(double precision, integer) RETURNS double precision
  LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)::double precision';
CREATE OR REPLACE FUNCTION tsql_and(double precision, bigint) RETURNS bigint
  LANGUAGE sql IMMUTABLE AS 'SELECT $1::bigint & $2';
CREATE OR REPLACE FUNCTION tsql_and(bigint, double precision) RETURNS bigint
  LANGUAGE sql IMMUTABLE AS 'SELECT $1 & $2::bigint';
SELECT tsql_operador('&', 'double precision', 'bigint', 'tsql_and');
SELECT tsql_operador('&', 'bigint', 'double precision', 'tsql_and');

-- SCOPE_IDENTITY() / @@IDENTITY: el último valor de identidad de la sesión (NULL si no hubo).
CREATE OR REPLACE FUNCTION scope_identity() RETURNS numeric LANGUAGE plpgsql VOLATILE AS $$
BEGIN
  RETURN lastval();
EXCEPTION WHEN object_not_in_prerequisite_state THEN
  RETURN NULL;
END $$;

-- Comparaciones con conversión implícita, como en SQL Server: número = texto (el texto pasa a
-- número: WHERE NoLote = @NoLote con un parámetro de texto), fecha = texto (dd/MM/yyyy) y
-- bit = 0/1. Un operador por tipo y comparación, en los dos sentidos.
DO $$
DECLARE
  par text[];
  op text[];
  pares text[][] := ARRAY[
    ['smallint', 'text', '$1 %s $2::smallint'], ['text', 'smallint', '$1::smallint %s $2'],
    ['integer', 'text', '$1 %s $2::integer'], ['text', 'integer', '$1::integer %s $2'],
    ['bigint', 'text', '$1 %s $2::bigint'], ['text', 'bigint', '$1::bigint %s $2'],
    ['numeric', 'text', '$1 %s $2::numeric'], ['text', 'numeric', '$1::numeric %s $2'],
    ['timestamp', 'text', '$1 %s tsql_fecha($2)'], ['text', 'timestamp', 'tsql_fecha($1) %s $2'],
    ['boolean', 'integer', '$1::integer %s $2'], ['integer', 'boolean', '$1 %s $2::integer']];
  ops text[][] := ARRAY[['=', 'eq'], ['<>', 'ne'], ['<', 'lt'], ['<=', 'le'], ['>', 'gt'], ['>=', 'ge']];
  fn text;
BEGIN
  FOREACH par SLICE 1 IN ARRAY pares LOOP
    FOREACH op SLICE 1 IN ARRAY ops LOOP
      fn := format('tsql_%s_%s_%s', op[2], replace(par[1], ' ', ''), replace(par[2], ' ', ''));
      EXECUTE format('CREATE OR REPLACE FUNCTION %I(%s, %s) RETURNS boolean LANGUAGE sql STABLE AS %L',
                     fn, par[1], par[2], 'SELECT ' || format(par[3], op[1]));
      PERFORM tsql_operador(op[1], par[1]::regtype, par[2]::regtype, fn);
    END LOOP;
  END LOOP;
END $$;

-- SET IDENTITY_INSERT tabla OFF (Traductor.cs): la identidad sigue tras el mayor valor insertado.
CREATE OR REPLACE FUNCTION tsql_sincronizar_identidad(tabla text) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  col name;
  maximo bigint;
BEGIN
  SELECT a.attname INTO col FROM pg_attribute a
   WHERE a.attrelid = tabla::regclass AND a.attidentity <> '' AND NOT a.attisdropped;
  IF col IS NULL THEN RETURN; END IF;
  EXECUTE format('SELECT max(%I) FROM %s', col, tabla::regclass) INTO maximo;
  IF maximo IS NOT NULL THEN
    PERFORM setval(pg_get_serial_sequence(tabla, col), maximo);
  END IF;
END $$;
