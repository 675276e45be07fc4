-- Schema of the platform's SQL database (DBAccess), for PostgreSQL.
-- A table for each entity of DBAccess.Entity that the code stores (table and column names are the
-- class and property names in lower case), the tables that the stored procedures read, and a
-- function for each stored procedure that the code calls. Runs again without harm.
--   su postgres -c "createdb raldatro"
--   su postgres -c "psql -v ON_ERROR_STOP=1 -d raldatro" < DBAccess/sql/schema.sql

SET client_min_messages = warning;

CREATE TABLE IF NOT EXISTS brand (
    bid serial PRIMARY KEY,
    bname text
);

CREATE TABLE IF NOT EXISTS carhardwarestate (
    macid text PRIMARY KEY,
    curcode text
);

CREATE TABLE IF NOT EXISTS cntactinfo (
    id serial PRIMARY KEY,
    cntacttext text,
    uidname text
);

CREATE TABLE IF NOT EXISTS gpsmassesinfo (
    id serial PRIMARY KEY,
    sortid uuid NOT NULL,
    title text,
    context text,
    sendtime timestamp,
    macid text,
    phone text,
    states integer,
    sendcount integer,
    infotype text,
    sync integer,
    iswechatpush integer,
    isapppush integer
);

CREATE TABLE IF NOT EXISTS gpsreservation (
    id serial PRIMARY KEY,
    macid text,
    linkman text,
    linktel text,
    reservetime timestamp,
    reservetype text,
    reservestatus boolean,
    sortid uuid NOT NULL,
    submittime timestamp,
    depiction text
);

CREATE TABLE IF NOT EXISTS gpssendinfo (
    id serial PRIMARY KEY,
    send_id integer,
    receive_id integer,
    title text,
    context text,
    send_time timestamp,
    receivestate boolean
);

CREATE TABLE IF NOT EXISTS gpssendinfopush (
    id serial PRIMARY KEY,
    send_id integer,
    receive_id integer,
    title text,
    context text,
    send_time timestamp,
    receivestate boolean,
    iswechatpush integer,
    isapppush integer
);

CREATE TABLE IF NOT EXISTS gpssim (
    id serial PRIMARY KEY,
    imsi text,
    sim text
);

CREATE TABLE IF NOT EXISTS gpsszccbrecord (
    id serial PRIMARY KEY,
    macid text,
    type integer,
    addtime timestamp,
    username text,
    describe text
);

CREATE TABLE IF NOT EXISTS gpsuser (
    id serial PRIMARY KEY,
    macid text,
    fullname text,
    sortid integer,
    out_time timestamp
);

CREATE TABLE IF NOT EXISTS gpsuser4s (
    id serial PRIMARY KEY,
    macid text,
    linkman text,
    linktel text,
    carcolour text,
    score integer,
    purchasedate timestamp,
    clevel integer,
    stel text,
    ctel text,
    email text,
    policynumber text,
    hawbnumber text,
    smsnoticemantance boolean,
    brand integer,
    mantancedefineid integer,
    insurancedate timestamp,
    insurerid integer,
    thisinsurer integer,
    annualauditdate timestamp,
    thisannual integer,
    lastmantancemil double precision,
    lastmantancedate timestamp,
    nextmantancedate timestamp,
    nextmantancemil double precision,
    alert integer,
    thismaintainremind integer,
    oilreplace double precision,
    brakereplace double precision,
    tirereplace double precision,
    noticedate1 timestamp,
    noticedate2 timestamp,
    noticedate3 timestamp,
    factoryphone text,
    safetyphone text,
    carwashnumber integer,
    waxingnumber integer
);

CREATE TABLE IF NOT EXISTS gpsusersort (
    id serial PRIMARY KEY,
    parentid integer,
    deptname text
);

CREATE TABLE IF NOT EXISTS gpswarningpush (
    id serial PRIMARY KEY,
    macid text,
    addtime timestamp,
    ptime timestamp,
    lat double precision,
    lon double precision,
    speed double precision,
    visited boolean,
    classify integer,
    isapppush integer,
    iswechatpush integer
);

CREATE TABLE IF NOT EXISTS networklist (
    id serial PRIMARY KEY,
    networkname text,
    lat double precision,
    lng double precision,
    sortid integer NOT NULL,
    radius integer,
    addtime timestamp,
    networktype integer
);

CREATE TABLE IF NOT EXISTS newappcollection (
    id serial PRIMARY KEY,
    describe_en text,
    describe_cn text,
    logourl text,
    serverurl text,
    serverprefix text
);

CREATE TABLE IF NOT EXISTS obdcodedict (
    id serial PRIMARY KEY,
    obdcode integer,
    obdcodestr text,
    obddescription text,
    obddescription_en text
);

CREATE TABLE IF NOT EXISTS operationguide (
    id serial PRIMARY KEY,
    title text,
    context text,
    addtime timestamp,
    sortid uuid NOT NULL
);

CREATE TABLE IF NOT EXISTS remindtemplate (
    id serial PRIMARY KEY,
    sortid integer NOT NULL,
    annualauditcontext text,
    insurancecontext text,
    maintaincontext text,
    infoaccount text,
    infopassowrd text
);

CREATE TABLE IF NOT EXISTS s4itemproject (
    id serial PRIMARY KEY,
    uname integer,
    cartypeid integer,
    mil integer,
    items text
);

CREATE TABLE IF NOT EXISTS s4mantancedefine (
    id serial PRIMARY KEY,
    bid integer,
    brandmodel text,
    mantancemil integer,
    mantancerate integer,
    minspeed integer,
    maxspeed integer,
    minengine integer,
    maxengine integer,
    minenginetem integer,
    maxenginetem integer,
    minairflow integer,
    maxairflow integer,
    minairtem integer,
    maxairtem integer,
    minutterpressure integer,
    maxutterpressure integer,
    minfuel integer,
    maxfuel integer,
    minconditiontem integer,
    maxconditiontem integer,
    minloadcount integer,
    maxloadcount integer,
    minutterlocation integer,
    maxutterlocation integer,
    minconsumeoil integer,
    maxconsumeoil integer,
    mincylinder integer,
    maxcylinder integer,
    minspeedupd integer,
    maxspeedupd integer,
    minspeedupe integer,
    maxspeedupe integer,
    minspeedupf integer,
    maxspeedupf integer,
    mincountconoil integer,
    maxcountconoil integer,
    minmil integer,
    maxmil integer,
    minmodulevol integer,
    maxmodulevol integer
);

CREATE TABLE IF NOT EXISTS s4mantancehis (
    id serial PRIMARY KEY,
    respname integer,
    worker text,
    branch text,
    ntype text,
    notea text,
    updatetime timestamp
);

CREATE TABLE IF NOT EXISTS s4mantanceitem (
    id serial PRIMARY KEY,
    mantanceitem text
);

CREATE TABLE IF NOT EXISTS s4noticehandlelog (
    id serial PRIMARY KEY,
    macid text,
    respname text,
    worker text,
    branch text,
    ntype integer,
    notea text,
    updatetime timestamp
);

CREATE TABLE IF NOT EXISTS s4othercompany (
    id serial PRIMARY KEY,
    comp_name text,
    linktel text,
    addr text,
    lat double precision,
    lon double precision,
    classify integer,
    notea text,
    uid integer
);

CREATE TABLE IF NOT EXISTS violationcityconfing (
    id serial PRIMARY KEY,
    city_code text,
    city_name text,
    classa integer,
    classno integer,
    engine integer,
    engineno integer,
    abbr text,
    keys text,
    province text,
    regist integer,
    registno integer,
    addtime timestamp
);

CREATE TABLE IF NOT EXISTS violationprovincelist (
    id serial PRIMARY KEY,
    provincename text,
    provincecode text,
    addtime timestamp
);

-- Documents of a user's vehicles whose expiry sp_ExpireRemind counts.
CREATE TABLE IF NOT EXISTS expiredocument (
    id serial PRIMARY KEY,
    sortid uuid NOT NULL,
    macid text,
    maindate timestamp,
    helpdate timestamp,
    collisiondate timestamp,
    reservationdate timestamp,
    safetydate timestamp,
    examineddate timestamp
);

-- Positions found from cell towers (sp_gpsCellLatlngList).
CREATE TABLE IF NOT EXISTS gpscelllatlng (
    id serial PRIMARY KEY,
    macid text,
    mcc integer,
    mnc integer,
    lac integer,
    cell integer,
    lat double precision,
    lng double precision,
    title text,
    sdatetime timestamp
);

-- Recharges and consumption of the platform (sp_systemConsumelog).
CREATE TABLE IF NOT EXISTS systemconsumelog (
    id serial PRIMARY KEY,
    handletype text,
    handleip text,
    receiveusername text,
    userid text,
    describe text,
    balancechange numeric,
    totolbalance numeric,
    addtime timestamp
);

-- The names of the maintenance items in p_items (ids, comma separated); with no items, the item
-- project p_id: its mileage and the names of its items, comma separated.
CREATE OR REPLACE FUNCTION sp_s4getmantanceitem(p_id integer, p_items text)
RETURNS TABLE (mil integer, mantanceitem text) LANGUAGE sql STABLE AS $$
    (SELECT NULL::integer, m.mantanceitem
     FROM s4mantanceitem m
     WHERE coalesce(p_items, '') <> '' AND m.id::text = ANY (string_to_array(replace(p_items, ' ', ''), ','))
     ORDER BY m.id)
    UNION ALL
    (SELECT p.mil, string_agg(m.mantanceitem, ',' ORDER BY m.id)
     FROM s4itemproject p
     LEFT JOIN s4mantanceitem m ON m.id::text = ANY (string_to_array(replace(p.items, ' ', ''), ','))
     WHERE coalesce(p_items, '') = '' AND p.id = p_id
     GROUP BY p.id, p.mil)
$$;

-- For the users in p_ids (comma separated), how many documents of each kind expire within 30
-- days or have expired.
CREATE OR REPLACE FUNCTION sp_expireremind(p_ids text)
RETURNS TABLE (maindatecount integer, helpcount integer, collisioncount integer,
               reservationcount integer, safetycount integer, examinedcount integer)
LANGUAGE sql STABLE AS $$
    SELECT count(*) FILTER (WHERE maindate < now() + interval '30 days')::integer,
           count(*) FILTER (WHERE helpdate < now() + interval '30 days')::integer,
           count(*) FILTER (WHERE collisiondate < now() + interval '30 days')::integer,
           count(*) FILTER (WHERE reservationdate < now() + interval '30 days')::integer,
           count(*) FILTER (WHERE safetydate < now() + interval '30 days')::integer,
           count(*) FILTER (WHERE examineddate < now() + interval '30 days')::integer
    FROM expiredocument
    WHERE sortid::text = ANY (string_to_array(replace(lower(coalesce(p_ids, '')), ' ', ''), ','))
$$;

-- A page of the outlets whose owners match p_where, a condition on the owner's id
-- (" and id in(...)"); total_count is the number of outlets that match.
CREATE OR REPLACE FUNCTION sp_networklist(p_where text, p_pagesize integer, p_currentpage integer)
RETURNS TABLE (id integer, networkname text, lat double precision, lng double precision, addtime timestamp,
               networktype integer, radius integer, total_count bigint)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY EXECUTE
        'SELECT n.id, n.networkname, n.lat, n.lng, n.addtime, n.networktype, n.radius, count(*) OVER ()
         FROM networklist n
         WHERE n.sortid IN (SELECT o.id FROM (SELECT DISTINCT sortid AS id FROM networklist) o WHERE 1=1 '
        || coalesce(p_where, '') || ')
         ORDER BY n.id LIMIT $1 OFFSET $2'
    USING p_pagesize, greatest(coalesce(p_currentpage, 1) - 1, 0) * coalesce(p_pagesize, 0);
END
$$;

-- The bookings that match p_where, times shifted by p_timezone hours, newest first.
CREATE OR REPLACE FUNCTION sp_reservationlist(p_where text, p_timezone double precision)
RETURNS TABLE (id integer, macid text, linkman text, linktel text, reservetime timestamp, reservetype text,
               reservestatus boolean, depiction text)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY EXECUTE
        'SELECT id, macid, linkman, linktel, reservetime + make_interval(secs => $1 * 3600), reservetype,
                reservestatus, depiction
         FROM gpsreservation WHERE 1=1 ' || coalesce(p_where, '') || '
         ORDER BY reservetime DESC, id DESC'
    USING coalesce(p_timezone, 0);
END
$$;

-- A page of the OBD fault codes; only the codes named in p_codes when it is not empty.
CREATE OR REPLACE FUNCTION sp_4sobdcode(p_codes text, p_pagesize integer, p_currentpage integer)
RETURNS TABLE (id integer, obdcode integer, obdcodestr text, obddescription text, obddescription_en text,
               total_count bigint)
LANGUAGE sql STABLE AS $$
    SELECT d.id, d.obdcode, d.obdcodestr, d.obddescription, d.obddescription_en, count(*) OVER ()
    FROM obdcodedict d
    WHERE coalesce(p_codes, '') = '' OR d.obdcodestr = ANY (regexp_split_to_array(p_codes, '[^A-Za-z0-9]+'))
    ORDER BY d.id
    LIMIT p_pagesize OFFSET greatest(coalesce(p_currentpage, 1) - 1, 0) * coalesce(p_pagesize, 0)
$$;

-- A page of the messages that match p_where, newest first, with the sender's name.
CREATE OR REPLACE FUNCTION sp_viewmessage(p_where text, p_pagesize integer, p_currentpage integer)
RETURNS TABLE (id integer, title text, context text, send_time timestamp, receivestate boolean, deptname text,
               total_count bigint)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY EXECUTE
        'SELECT id, title, context, send_time, receivestate, deptname, count(*) OVER ()
         FROM (SELECT m.*, u.deptname FROM gpssendinfo m LEFT JOIN gpsusersort u ON u.id = m.send_id) v
         WHERE 1=1 ' || coalesce(p_where, '') || '
         ORDER BY send_time DESC, id DESC LIMIT $1 OFFSET $2'
    USING p_pagesize, greatest(coalesce(p_currentpage, 1) - 1, 0) * coalesce(p_pagesize, 0);
END
$$;

-- A page of the cell positions that match p_where; p_order 1 puts the newest first.
DROP FUNCTION IF EXISTS sp_gpscelllatlnglist(text, integer, integer, integer);
CREATE OR REPLACE FUNCTION sp_gpscelllatlnglist(p_where text, p_pagesize integer, p_currentpage integer, p_order integer)
RETURNS TABLE (id integer, macid text, mcc integer, mnc integer, lac integer, cell integer, lat double precision,
               lng double precision, title text, sdatetime timestamp, total_count bigint)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY EXECUTE
        'SELECT id, macid, mcc, mnc, lac, cell, lat, lng, title, sdatetime, count(*) OVER ()
         FROM gpscelllatlng WHERE 1=1 ' || coalesce(p_where, '') || '
         ORDER BY id ' || CASE WHEN p_order = 1 THEN 'DESC' ELSE 'ASC' END || ' LIMIT $1 OFFSET $2'
    USING p_pagesize, greatest(coalesce(p_currentpage, 1) - 1, 0) * coalesce(p_pagesize, 0);
END
$$;

-- A page of the recharge and consumption log that matches p_where, newest first.
CREATE OR REPLACE FUNCTION sp_systemconsumelog(p_where text, p_pagesize integer, p_currentpage integer)
RETURNS TABLE (id integer, handletype text, handleip text, receiveusername text, userid text, describe text,
               balancechange numeric, totolbalance numeric, addtime timestamp, total_count bigint)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY EXECUTE
        'SELECT id, handletype, handleip, receiveusername, userid, describe, balancechange, totolbalance, addtime,
                count(*) OVER ()
         FROM systemconsumelog WHERE 1=1 ' || coalesce(p_where, '') || '
         ORDER BY addtime DESC, id DESC LIMIT $1 OFFSET $2'
    USING p_pagesize, greatest(coalesce(p_currentpage, 1) - 1, 0) * coalesce(p_pagesize, 0);
END
$$;
