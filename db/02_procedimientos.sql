-- Los procedimientos almacenados que llama el programa, como funciones del esquema dbo, tal como
-- las llama el sustituto de SQL Server (stubs/SqlServer): parámetros con el nombre del llamador
-- sin @, columnas de salida con el nombre exacto que lee el programa, y las columnas
-- especiales rows_affected, return_value y las de los parámetros OUTPUT.
-- En el cuerpo los parámetros se citan como $n porque casi todos se llaman igual que una columna.
-- Texto vacío o NULL (y 0 en los ids) = sin filtro. Los rangos de fechas abarcan días completos.

------------------------------------------------------------------------------------------------
-- CARATULA_EDICION
------------------------------------------------------------------------------------------------
CREATE FUNCTION dbo.sp_CARATULA_EDICIONUpdate(despacho text, id_estado_despacho integer DEFAULT NULL,
    id_responsable integer DEFAULT NULL, cop_notas text DEFAULT NULL, fechaready timestamp DEFAULT NULL)
RETURNS TABLE (rows_affected integer) LANGUAGE sql AS $$
    WITH u AS (
        INSERT INTO dbo.caratula_edicion (despacho, id_estado_despacho, id_responsable, cop_notas, fechaready)
        VALUES ($1, nullif($2, 0), nullif($3, 0), $4, $5)
        ON CONFLICT (despacho) DO UPDATE SET id_estado_despacho = EXCLUDED.id_estado_despacho,
            id_responsable = EXCLUDED.id_responsable, cop_notas = EXCLUDED.cop_notas, fechaready = EXCLUDED.fechaready
        RETURNING 1)
    SELECT count(*)::integer FROM u
$$;

CREATE FUNCTION dbo.sp_CARATULA_EDICIONLoadDynamically(despacho text DEFAULT NULL, id_estado_despacho integer DEFAULT NULL,
    id_responsable integer DEFAULT NULL, cop_notas text DEFAULT NULL)
RETURNS TABLE ("DESPACHO" text, "ID_ESTADO_DESPACHO" integer, "ID_RESPONSABLE" integer, "Cop_Notas" text, "FechaReady" timestamp)
LANGUAGE sql AS $$
    SELECT despacho, id_estado_despacho, id_responsable, cop_notas, fechaready
    FROM dbo.caratula_edicion
    WHERE (coalesce($1, '') = '' OR despacho = $1)
      AND (coalesce($2, 0) = 0 OR id_estado_despacho = $2)
      AND (coalesce($3, 0) = 0 OR id_responsable = $3)
      AND (coalesce($4, '') = '' OR strpos(lower(cop_notas), lower($4)) > 0)
    ORDER BY despacho
$$;

CREATE FUNCTION dbo.sp_CARATULA_EDICIONLoadAll()
RETURNS TABLE ("DESPACHO" text, "ID_ESTADO_DESPACHO" integer, "ID_RESPONSABLE" integer, "Cop_Notas" text, "FechaReady" timestamp)
LANGUAGE sql AS $$
    SELECT despacho, id_estado_despacho, id_responsable, cop_notas, fechaready FROM dbo.caratula_edicion ORDER BY despacho
$$;

-- Devuelve una fila para todo despacho existente, aunque todavía no tenga datos editados.
CREATE FUNCTION dbo.sp_CARATULA_EDICIONLoadByPrimaryKey(despacho text)
RETURNS TABLE ("DESPACHO" text, "ID_ESTADO_DESPACHO" integer, "ID_RESPONSABLE" integer, "Cop_Notas" text, "FechaReady" timestamp)
LANGUAGE sql AS $$
    SELECT c.despacho, e.id_estado_despacho, e.id_responsable, e.cop_notas, e.fechaready
    FROM dbo.caratula c LEFT JOIN dbo.caratula_edicion e USING (despacho)
    WHERE c.despacho = $1
$$;

------------------------------------------------------------------------------------------------
-- CARATULA (consulta de operaciones)
------------------------------------------------------------------------------------------------
CREATE FUNCTION dbo.sp_CARATULA_CARATULALoadDynamically(fechadesde timestamp, fechahasta timestamp,
    despacho text DEFAULT NULL, destinacion text DEFAULT NULL, cuit_despachante text DEFAULT NULL,
    cod_aduana text DEFAULT NULL, identificador_propio text DEFAULT NULL, facturacomercial text DEFAULT NULL,
    comprador_vendedor text DEFAULT NULL, nombre_impo_expo text DEFAULT NULL)
RETURNS TABLE ("DESPACHO" text, "DESTINACION" text, "NOMBRE_IMPO_EXPO" text, "CUIT_IMPO_EXPO" text,
    "IDENTIFICADOR_PROPIO" text, "IDENTIFICADOR_EXTERNO" text, "COD_ADUANA" text, "CUIT_DESPACHANTE" text,
    "COMPRADOR_VENDEDOR" text, "FACTURA_COMERCIAL" text, "FECHA_OFICIALIZACION" timestamp,
    "HostNameUserName" text, "ID_ESTADO_DESPACHO" integer, "ID_RESPONSABLE" integer, "FechaReady" timestamp,
    "OBSERVACIONES" text, "LoadComplete_Item" text)
LANGUAGE sql AS $$
    SELECT v."DESPACHO", v."DESTINACION", v."NOMBRE_IMPO_EXPO", v."CUIT_IMPO_EXPO", v."IDENTIFICADOR_PROPIO",
           v."IDENTIFICADOR_EXTERNO", v."COD_ADUANA", v."CUIT_DESPACHANTE", v."COMPRADOR_VENDEDOR",
           v."FACTURA_COMERCIAL", v."FECHA_OFICIALIZACION", v."HostNameUserName", v."ID_ESTADO_DESPACHO",
           v."ID_RESPONSABLE", v."FechaReady", v."OBSERVACIONES",
           (SELECT string_agg(i.nro_item || ': ' || i.posicion_arancelaria || ' ' || coalesce(i.descripcion, ''), ' | '
                              ORDER BY i.nro_item)
            FROM dbo.caratula_items i WHERE i.despacho = v."DESPACHO")
    FROM dbo.vw_despachos v
    WHERE v."FECHA_OFICIALIZACION" >= $1::date AND v."FECHA_OFICIALIZACION" < $2::date + 1
      AND (coalesce($3, '') = '' OR strpos(lower(v."DESPACHO"), lower($3)) > 0)
      AND (coalesce($4, '') = '' OR strpos(lower(v."DESTINACION"), lower($4)) > 0)
      AND (coalesce($5, '') = '' OR strpos(lower(v."CUIT_DESPACHANTE"), lower($5)) > 0)
      AND (coalesce($6, '') = '' OR strpos(lower(v."COD_ADUANA"), lower($6)) > 0)
      AND (coalesce($7, '') = '' OR strpos(lower(v."IDENTIFICADOR_PROPIO"), lower($7)) > 0)
      AND (coalesce($8, '') = '' OR strpos(lower(v."FACTURA_COMERCIAL"), lower($8)) > 0)
      AND (coalesce($9, '') = '' OR strpos(lower(v."COMPRADOR_VENDEDOR"), lower($9)) > 0)
      AND (coalesce($10, '') = '' OR strpos(lower(v."NOMBRE_IMPO_EXPO"), lower($10)) > 0)
    ORDER BY v."FECHA_OFICIALIZACION", v."DESPACHO"
$$;

------------------------------------------------------------------------------------------------
-- ESTADOS_DESPACHOS
------------------------------------------------------------------------------------------------
CREATE FUNCTION dbo.sp_ESTADOS_DESPACHOSInsert(creadopor numeric DEFAULT NULL, creadoel timestamp DEFAULT NULL,
    modificadopor numeric DEFAULT NULL, modificadoel timestamp DEFAULT NULL, nombre text DEFAULT NULL, notas text DEFAULT NULL)
RETURNS TABLE (generadorid integer, return_value integer) LANGUAGE sql AS $$
    WITH i AS (
        INSERT INTO dbo.estados_despachos (creadopor, creadoel, modificadopor, modificadoel, nombre, notas)
        VALUES ($1, coalesce($2, now()), $3, coalesce($4, now()), $5, $6)
        RETURNING generadorid)
    SELECT generadorid, 0 FROM i
$$;

CREATE FUNCTION dbo.sp_ESTADOS_DESPACHOSUpdate(generadorid integer, creadopor numeric DEFAULT NULL,
    creadoel timestamp DEFAULT NULL, modificadopor numeric DEFAULT NULL, modificadoel timestamp DEFAULT NULL,
    nombre text DEFAULT NULL, notas text DEFAULT NULL)
RETURNS TABLE (rows_affected integer) LANGUAGE sql AS $$
    WITH u AS (
        UPDATE dbo.estados_despachos
        SET creadopor = $2, creadoel = $3, modificadopor = $4, modificadoel = coalesce($5, now()), nombre = $6, notas = $7
        WHERE generadorid = $1
        RETURNING 1)
    SELECT count(*)::integer FROM u
$$;

CREATE FUNCTION dbo.sp_ESTADOS_DESPACHOSLoadDynamically(generadorid integer DEFAULT NULL, creadopor numeric DEFAULT NULL,
    creadoel timestamp DEFAULT NULL, modificadopor numeric DEFAULT NULL, modificadoel timestamp DEFAULT NULL,
    nombre text DEFAULT NULL, notas text DEFAULT NULL)
RETURNS TABLE ("generadorid" integer, "Creadopor" numeric, "Creadoel" timestamp, "Modificadopor" numeric,
    "Modificadoel" timestamp, "Nombre" text, "notas" text)
LANGUAGE sql AS $$
    SELECT generadorid, creadopor, creadoel, modificadopor, modificadoel, nombre, notas
    FROM dbo.estados_despachos
    WHERE (coalesce($1, 0) = 0 OR generadorid = $1)
      AND (coalesce($2, 0) = 0 OR creadopor = $2)
      AND ($3 IS NULL OR creadoel::date = $3::date)
      AND (coalesce($4, 0) = 0 OR modificadopor = $4)
      AND ($5 IS NULL OR modificadoel::date = $5::date)
      AND (coalesce($6, '') = '' OR strpos(lower(nombre), lower($6)) > 0)
      AND (coalesce($7, '') = '' OR strpos(lower(notas), lower($7)) > 0)
    ORDER BY generadorid
$$;

CREATE FUNCTION dbo.sp_ESTADOS_DESPACHOSLoadAll()
RETURNS TABLE ("generadorid" integer, "Creadopor" numeric, "Creadoel" timestamp, "Modificadopor" numeric,
    "Modificadoel" timestamp, "Nombre" text, "notas" text)
LANGUAGE sql AS $$
    SELECT generadorid, creadopor, creadoel, modificadopor, modificadoel, nombre, notas
    FROM dbo.estados_despachos ORDER BY generadorid
$$;

CREATE FUNCTION dbo.sp_ESTADOS_DESPACHOSDelete(generadorid integer)
RETURNS TABLE (rows_affected integer) LANGUAGE sql AS $$
    WITH d AS (DELETE FROM dbo.estados_despachos WHERE generadorid = $1 RETURNING 1)
    SELECT count(*)::integer FROM d
$$;

CREATE FUNCTION dbo.sp_ESTADOS_DESPACHOSLoadByPrimaryKey(generadorid integer)
RETURNS TABLE ("generadorid" integer, "Creadopor" numeric, "Creadoel" timestamp, "Modificadopor" numeric,
    "Modificadoel" timestamp, "Nombre" text, "notas" text)
LANGUAGE sql AS $$
    SELECT generadorid, creadopor, creadoel, modificadopor, modificadoel, nombre, notas
    FROM dbo.estados_despachos WHERE generadorid = $1
$$;

------------------------------------------------------------------------------------------------
-- RESPONSABLES
------------------------------------------------------------------------------------------------
CREATE FUNCTION dbo.sp_RESPONSABLESInsert(creadopor numeric DEFAULT NULL, creadoel timestamp DEFAULT NULL,
    modificadopor numeric DEFAULT NULL, modificadoel timestamp DEFAULT NULL, nombre text DEFAULT NULL, notas text DEFAULT NULL)
RETURNS TABLE (generadorid integer, return_value integer) LANGUAGE sql AS $$
    WITH i AS (
        INSERT INTO dbo.responsables (creadopor, creadoel, modificadopor, modificadoel, nombre, notas)
        VALUES ($1, coalesce($2, now()), $3, coalesce($4, now()), $5, $6)
        RETURNING generadorid)
    SELECT generadorid, 0 FROM i
$$;

CREATE FUNCTION dbo.sp_RESPONSABLESUpdate(generadorid integer, creadopor numeric DEFAULT NULL,
    creadoel timestamp DEFAULT NULL, modificadopor numeric DEFAULT NULL, modificadoel timestamp DEFAULT NULL,
    nombre text DEFAULT NULL, notas text DEFAULT NULL)
RETURNS TABLE (rows_affected integer) LANGUAGE sql AS $$
    WITH u AS (
        UPDATE dbo.responsables
        SET creadopor = $2, creadoel = $3, modificadopor = $4, modificadoel = coalesce($5, now()), nombre = $6, notas = $7
        WHERE generadorid = $1
        RETURNING 1)
    SELECT count(*)::integer FROM u
$$;

CREATE FUNCTION dbo.sp_RESPONSABLESLoadDynamically(generadorid integer DEFAULT NULL, creadopor numeric DEFAULT NULL,
    creadoel timestamp DEFAULT NULL, modificadopor numeric DEFAULT NULL, modificadoel timestamp DEFAULT NULL,
    nombre text DEFAULT NULL, notas text DEFAULT NULL)
RETURNS TABLE ("generadorid" integer, "Creadopor" numeric, "Creadoel" timestamp, "Modificadopor" numeric,
    "Modificadoel" timestamp, "Nombre" text, "notas" text)
LANGUAGE sql AS $$
    SELECT generadorid, creadopor, creadoel, modificadopor, modificadoel, nombre, notas
    FROM dbo.responsables
    WHERE (coalesce($1, 0) = 0 OR generadorid = $1)
      AND (coalesce($2, 0) = 0 OR creadopor = $2)
      AND ($3 IS NULL OR creadoel::date = $3::date)
      AND (coalesce($4, 0) = 0 OR modificadopor = $4)
      AND ($5 IS NULL OR modificadoel::date = $5::date)
      AND (coalesce($6, '') = '' OR strpos(lower(nombre), lower($6)) > 0)
      AND (coalesce($7, '') = '' OR strpos(lower(notas), lower($7)) > 0)
    ORDER BY generadorid
$$;

CREATE FUNCTION dbo.sp_RESPONSABLESLoadAll()
RETURNS TABLE ("generadorid" integer, "Creadopor" numeric, "Creadoel" timestamp, "Modificadopor" numeric,
    "Modificadoel" timestamp, "Nombre" text, "notas" text)
LANGUAGE sql AS $$
    SELECT generadorid, creadopor, creadoel, modificadopor, modificadoel, nombre, notas
    FROM dbo.responsables ORDER BY generadorid
$$;

CREATE FUNCTION dbo.sp_RESPONSABLESDelete(generadorid integer)
RETURNS TABLE (rows_affected integer) LANGUAGE sql AS $$
    WITH d AS (DELETE FROM dbo.responsables WHERE generadorid = $1 RETURNING 1)
    SELECT count(*)::integer FROM d
$$;

CREATE FUNCTION dbo.sp_RESPONSABLESLoadByPrimaryKey(generadorid integer)
RETURNS TABLE ("generadorid" integer, "Creadopor" numeric, "Creadoel" timestamp, "Modificadopor" numeric,
    "Modificadoel" timestamp, "Nombre" text, "notas" text)
LANGUAGE sql AS $$
    SELECT generadorid, creadopor, creadoel, modificadopor, modificadoel, nombre, notas
    FROM dbo.responsables WHERE generadorid = $1
$$;

------------------------------------------------------------------------------------------------
-- Movimientos_Estados_Despachos
------------------------------------------------------------------------------------------------
CREATE FUNCTION dbo.sp_Movimientos_Estados_DespachosLoadDynamically(generadorid numeric DEFAULT NULL,
    creadopor numeric DEFAULT NULL, creadoel timestamp DEFAULT NULL, modificadopor numeric DEFAULT NULL,
    modificadoel timestamp DEFAULT NULL, idn_despacho text DEFAULT NULL, id_estado numeric DEFAULT NULL,
    fecha timestamp DEFAULT NULL, descripcion text DEFAULT NULL, fechamovestado text DEFAULT NULL,
    canal text DEFAULT NULL, manifiesto text DEFAULT NULL)
RETURNS TABLE ("Generadorid" integer, "Creadopor" numeric, "Creadoel" timestamp, "Modificadopor" numeric,
    "Modificadoel" timestamp, "IDN_DESPACHO" text, "Id_Estado" integer, "Fecha" timestamp, "Descripcion" text,
    "FechaMovEstado" text, "Canal" text, "Manifiesto" text)
LANGUAGE sql AS $$
    SELECT generadorid, creadopor, creadoel, modificadopor, modificadoel, idn_despacho, id_estado, fecha,
           descripcion, fechamovestado, canal, manifiesto
    FROM dbo.movimientos_estados_despachos
    WHERE (coalesce($1, 0) = 0 OR generadorid = $1)
      AND (coalesce($2, 0) = 0 OR creadopor = $2)
      AND ($3 IS NULL OR creadoel::date = $3::date)
      AND (coalesce($4, 0) = 0 OR modificadopor = $4)
      AND ($5 IS NULL OR modificadoel::date = $5::date)
      AND (coalesce($6, '') = '' OR idn_despacho = $6)
      AND (coalesce($7, 0) = 0 OR id_estado = $7)
      AND ($8 IS NULL OR fecha::date = $8::date)
      AND (coalesce($9, '') = '' OR strpos(lower(descripcion), lower($9)) > 0)
      AND (coalesce($10, '') = '' OR fechamovestado = $10)
      AND (coalesce($11, '') = '' OR lower(canal) = lower($11))
      AND (coalesce($12, '') = '' OR manifiesto = $12)
    ORDER BY idn_despacho, fecha, generadorid
$$;

CREATE FUNCTION dbo.sp_Movimientos_Estados_DespachosLoadAll()
RETURNS TABLE ("Generadorid" integer, "Creadopor" numeric, "Creadoel" timestamp, "Modificadopor" numeric,
    "Modificadoel" timestamp, "IDN_DESPACHO" text, "Id_Estado" integer, "Fecha" timestamp, "Descripcion" text,
    "FechaMovEstado" text, "Canal" text, "Manifiesto" text)
LANGUAGE sql AS $$
    SELECT generadorid, creadopor, creadoel, modificadopor, modificadoel, idn_despacho, id_estado, fecha,
           descripcion, fechamovestado, canal, manifiesto
    FROM dbo.movimientos_estados_despachos ORDER BY idn_despacho, fecha, generadorid
$$;

CREATE FUNCTION dbo.sp_Movimientos_Estados_DespachosDelete(generadorid numeric)
RETURNS TABLE (rows_affected integer) LANGUAGE sql AS $$
    WITH d AS (DELETE FROM dbo.movimientos_estados_despachos WHERE generadorid = $1 RETURNING 1)
    SELECT count(*)::integer FROM d
$$;

CREATE FUNCTION dbo.sp_Movimientos_Estados_DespachosLoadByPrimaryKey(generadorid numeric)
RETURNS TABLE ("Generadorid" integer, "Creadopor" numeric, "Creadoel" timestamp, "Modificadopor" numeric,
    "Modificadoel" timestamp, "IDN_DESPACHO" text, "Id_Estado" integer, "Fecha" timestamp, "Descripcion" text,
    "FechaMovEstado" text, "Canal" text, "Manifiesto" text)
LANGUAGE sql AS $$
    SELECT generadorid, creadopor, creadoel, modificadopor, modificadoel, idn_despacho, id_estado, fecha,
           descripcion, fechamovestado, canal, manifiesto
    FROM dbo.movimientos_estados_despachos WHERE generadorid = $1
$$;

-- Despachos oficializados en el rango que todavía no tienen FechaReady (carpeta sin cerrar).
CREATE FUNCTION dbo.sp_Rep_InformeDesoachosIncompletos(fechadesde timestamp, fechahasta timestamp)
RETURNS TABLE ("IDN_DESPACHO" text, "Fecha" timestamp, "NOMBRE_IMPO_EXPO" text, "IDENTIFICADOR_PROPIO" text,
    "Estado" text, "Responsable" text, "UltimoMovimiento" timestamp)
LANGUAGE sql AS $$
    SELECT v."DESPACHO", v."FECHA_OFICIALIZACION", v."NOMBRE_IMPO_EXPO", v."IDENTIFICADOR_PROPIO",
           v."ESTADO", v."RESPONSABLE",
           (SELECT max(m.fecha) FROM dbo.movimientos_estados_despachos m WHERE m.idn_despacho = v."DESPACHO")
    FROM dbo.vw_despachos v
    WHERE v."FECHA_OFICIALIZACION" >= $1::date AND v."FECHA_OFICIALIZACION" < $2::date + 1
      AND v."FechaReady" IS NULL
    ORDER BY v."FECHA_OFICIALIZACION", v."DESPACHO"
$$;

-- Cada movimiento de estado del rango, con los días transcurridos desde el movimiento anterior.
CREATE FUNCTION dbo.sp_Rep_InformeEtapasOperaciones(fechadesde timestamp, fechahasta timestamp)
RETURNS TABLE ("IDN_DESPACHO" text, "NOMBRE_IMPO_EXPO" text, "Etapa" text, "Fecha" timestamp,
    "Descripcion" text, "Canal" text, "Manifiesto" text, "DiasEtapaAnterior" integer)
LANGUAGE sql AS $$
    SELECT m.idn_despacho, c.nombre_impo_expo, e.nombre, m.fecha, m.descripcion, m.canal, m.manifiesto,
           m.fecha::date - (lag(m.fecha) OVER (PARTITION BY m.idn_despacho ORDER BY m.fecha, m.generadorid))::date
    FROM dbo.movimientos_estados_despachos m
    JOIN dbo.caratula c ON c.despacho = m.idn_despacho
    JOIN dbo.estados_despachos e ON e.generadorid = m.id_estado
    WHERE m.fecha >= $1::date AND m.fecha < $2::date + 1
    ORDER BY m.idn_despacho, m.fecha, m.generadorid
$$;

------------------------------------------------------------------------------------------------
-- Reportes
------------------------------------------------------------------------------------------------
-- Carpetas dadas de alta en el rango; IdEstado 1 = sólo las que ya tienen despacho oficializado.
CREATE FUNCTION dbo.sp_Rep_InformeGeneralCarpetas(fechadesde timestamp, fechahasta timestamp,
    idestado integer DEFAULT 0, tipo_impo_expo text DEFAULT NULL)
RETURNS TABLE ("FechaAlta" timestamp, "Carpeta" text, "Cliente" text, "FechaSolicitudFondos" timestamp,
    "FechaRecepcionFondos" timestamp, "FechaOficializacion" timestamp, "TipoImpoExpo" text, "Despacho" text,
    "FechaLiberacion" timestamp, "FechaFactura" timestamp, "FechaCobroFactura" timestamp, "Observaciones" text,
    "FechaOficializacionDJAI" timestamp, "Tipo_Dest" text)
LANGUAGE sql AS $$
    SELECT k.fechaalta, k.carpeta, k.cliente, k.fechasolicitudfondos, k.fecharecepcionfondos, c.fecha_oficializacion,
           CASE k.tipo_impo_expo WHEN 'I' THEN 'Importación' ELSE 'Exportación' END, k.despacho,
           k.fechaliberacion, k.fechafactura, k.fechacobrofactura, k.observaciones, k.fechaoficializaciondjai,
           k.tipo_impo_expo::text
    FROM dbo.carpetas k LEFT JOIN dbo.caratula c ON c.despacho = k.despacho
    WHERE k.fechaalta >= $1::date AND k.fechaalta < $2::date + 1
      AND (coalesce($3, 0) = 0 OR c.fecha_oficializacion IS NOT NULL)
      AND (coalesce($4, '') = '' OR k.tipo_impo_expo = upper($4))
    ORDER BY k.fechaalta, k.carpeta
$$;

-- Una fila por subítem de los despachos del cliente (CUIT; vacío = todos) oficializados en el rango.
CREATE FUNCTION dbo.sp_Reporte_ParticularLoadReporte(fecha_oficializacion_desde timestamp,
    fecha_oficializacion_hasta timestamp, cuitimpoexpo text DEFAULT '')
RETURNS TABLE ("DESPACHO" text, "DESTINACION" text, "COD_ADUANA" text, "CUIT_DESPACHANTE" text,
    "COMPRADOR_VENDEDOR" text, "TIPO_IMPO_EXPO" text, "FECHA_OFICIALIZACION" timestamp, "IDENTIFICADOR_PROPIO" text,
    "FACTURA_COMERCIAL" text, "POSICION_ARANCELARIA" text, "SUFIJOS_DE_VALOR" text, "MARCA" text, "MODELO" text,
    "CANTIDAD_DECLARADA" numeric, "PAIS_ORIGEN" text, "ID" integer, "MONTO_FOB_SUBITEM" numeric)
LANGUAGE sql AS $$
    SELECT c.despacho, c.destinacion, c.cod_aduana, c.cuit_despachante, c.comprador_vendedor, c.tipo_impo_expo::text,
           c.fecha_oficializacion, c.identificador_propio, c.factura_comercial, i.posicion_arancelaria,
           s.sufijos_de_valor, s.marca, s.modelo, s.cantidad_declarada, i.pais_origen, s.id, s.monto_fob
    FROM dbo.caratula c
    JOIN dbo.caratula_items i ON i.despacho = c.despacho
    JOIN dbo.caratula_subitems s ON s.despacho = i.despacho AND s.nro_item = i.nro_item
    WHERE c.fecha_oficializacion >= $1::date AND c.fecha_oficializacion < $2::date + 1
      AND (coalesce($3, '') = '' OR c.cuit_impo_expo = $3)
    ORDER BY c.fecha_oficializacion, c.despacho, i.nro_item, s.nro_subitem
$$;

-- Operaciones con orden de compra del cliente (IDENTIFICADOR_EXTERNO) oficializadas en el rango.
CREATE FUNCTION dbo.sp_Rep_OperacionesOC(fechadesde timestamp, fechahasta timestamp)
RETURNS TABLE ("DESPACHO" text, "IDENTIFICADOR_PROPIO" text, "IDENTIFICADOR_EXTERNO" text, "NOMBRE_IMPO_EXPO" text,
    "CUIT_IMPO_EXPO" text, "DESTINACION" text, "FECHA_OFICIALIZACION" timestamp)
LANGUAGE sql AS $$
    SELECT despacho, identificador_propio, identificador_externo, nombre_impo_expo, cuit_impo_expo, destinacion,
           fecha_oficializacion
    FROM dbo.caratula
    WHERE fecha_oficializacion >= $1::date AND fecha_oficializacion < $2::date + 1
      AND coalesce(btrim(identificador_externo), '') <> ''
    ORDER BY fecha_oficializacion, despacho
$$;

-- Cantidad de despachos por cliente del despachante: 0 = impo y expo, 1 = sólo impo, 2 = sólo expo.
CREATE FUNCTION dbo.sp_rep_Importadores_Exportadores_Agrupados_Sel(cuit_despachante text DEFAULT NULL,
    opcion_ranking integer DEFAULT 0)
RETURNS TABLE ("CUIT_IMPO_EXPO" text, "NOMBRE_IMPO_EXPO" text, "CANTIDAD" integer)
LANGUAGE sql AS $$
    SELECT cuit_impo_expo, max(nombre_impo_expo), count(*)::integer
    FROM dbo.caratula
    WHERE (coalesce($1, '') = '' OR cuit_despachante = $1)
      AND (coalesce($2, 0) = 0 OR tipo_impo_expo = CASE $2 WHEN 1 THEN 'I' WHEN 2 THEN 'E' END)
    GROUP BY cuit_impo_expo
    ORDER BY 3 DESC, 2
$$;

-- Cantidad de despachos por destinación del despachante en un mes.
CREATE FUNCTION dbo.sp_gf_Destinaciones_Mes_Sel(cuit_despachante text DEFAULT NULL, mes integer DEFAULT NULL,
    anio integer DEFAULT NULL)
RETURNS TABLE ("DESTINACION" text, "CANTIDAD" integer)
LANGUAGE sql AS $$
    SELECT destinacion, count(*)::integer
    FROM dbo.caratula
    WHERE (coalesce($1, '') = '' OR cuit_despachante = $1)
      AND extract(month FROM fecha_oficializacion) = $2 AND extract(year FROM fecha_oficializacion) = $3
    GROUP BY destinacion
    ORDER BY 2 DESC, 1
$$;

-- Posiciones arancelarias más usadas en el rango (tipo de bien 0 de uso, 1 comercial, 2 otros).
CREATE FUNCTION dbo.ReporteNcmMasUsados(desde timestamp, hasta timestamp, tipobienuso integer DEFAULT 1,
    cliente text DEFAULT '')
RETURNS TABLE ("POSICION_ARANCELARIA" text, "CIF" numeric, "DerImpoExtrazona" numeric, "DerImpoIntrazona" numeric,
    "Kilos" numeric, "CANTIDAD" integer)
LANGUAGE sql AS $$
    SELECT i.posicion_arancelaria, sum(i.cif), max(i.der_impo_extrazona), max(i.der_impo_intrazona), sum(i.kilos),
           count(*)::integer
    FROM dbo.caratula_items i JOIN dbo.caratula c ON c.despacho = i.despacho
    WHERE c.fecha_oficializacion >= $1::date AND c.fecha_oficializacion < $2::date + 1
      AND i.tipo_bien = $3
      AND (coalesce($4, '') = '' OR c.cuit_impo_expo = $4)
    GROUP BY i.posicion_arancelaria
    ORDER BY count(*) DESC, sum(i.cif) DESC, 1
$$;

CREATE FUNCTION dbo.ReporteNcmMasUsadosSubitems(desde timestamp, hasta timestamp, tipobienuso integer DEFAULT 1,
    cliente text DEFAULT '', ncm text DEFAULT NULL)
RETURNS TABLE ("Marca" text, "Modelo" text)
LANGUAGE sql AS $$
    SELECT DISTINCT s.marca, s.modelo
    FROM dbo.caratula_subitems s
    JOIN dbo.caratula_items i ON i.despacho = s.despacho AND i.nro_item = s.nro_item
    JOIN dbo.caratula c ON c.despacho = i.despacho
    WHERE c.fecha_oficializacion >= $1::date AND c.fecha_oficializacion < $2::date + 1
      AND i.tipo_bien = $3
      AND (coalesce($4, '') = '' OR c.cuit_impo_expo = $4)
      AND i.posicion_arancelaria = $5
    ORDER BY 1, 2
$$;

-- Ítems que presentaron un documento del tipo dado (0 = cualquiera) cuyo número contiene el texto.
CREATE FUNCTION dbo.ReporteDocumentos(tipodocumento integer DEFAULT 0, nrodocumento text DEFAULT '')
RETURNS TABLE ("Despacho" text, "FechaOficializacion" timestamp, "NroDocumento" text, "FechaVencimiento" timestamp,
    "NroItem" text, "Ncm" text, "PaisOrigen" text, "UnidadVenta" text)
LANGUAGE sql AS $$
    SELECT c.despacho, c.fecha_oficializacion, d.nrodocumento, d.fechavencimiento, i.nro_item::text,
           i.posicion_arancelaria, i.pais_origen, i.unidad_venta
    FROM dbo.documentos d
    JOIN dbo.caratula_items i ON i.despacho = d.despacho AND i.nro_item = d.nro_item
    JOIN dbo.caratula c ON c.despacho = d.despacho
    WHERE (coalesce($1, 0) = 0 OR d.tipodocumentoid = $1)
      AND (coalesce($2, '') = '' OR strpos(lower(d.nrodocumento), lower($2)) > 0)
    ORDER BY c.fecha_oficializacion, c.despacho, i.nro_item
$$;

CREATE FUNCTION dbo.ReporteDocumentosSubitems(despacho text, nroitem text)
RETURNS TABLE ("NroSubitem" integer, "MontoFob" numeric, "Cantidad" numeric, "PrecioUnitario" numeric,
    "Marca" text, "Modelo" text, "Sufijos" text)
LANGUAGE sql AS $$
    SELECT nro_subitem, monto_fob, cantidad_declarada, precio_unitario, marca, modelo, sufijos_de_valor
    FROM dbo.caratula_subitems
    WHERE despacho = $1 AND nro_item::text = btrim($2)
    ORDER BY nro_subitem
$$;

-- Impuestos liquidados por despacho: una columna por concepto de dbo.conceptos_liquidacion
-- (nombre tomado de esa tabla, citado con %I / %L), de ahí el refcursor.
CREATE FUNCTION dbo.sp_ReporteImpDespacho(cliente text DEFAULT '', desde timestamp DEFAULT NULL,
    hasta timestamp DEFAULT NULL)
RETURNS refcursor LANGUAGE plpgsql AS $$
DECLARE
    cur refcursor;
    cols text;
BEGIN
    SELECT string_agg(format(', coalesce(sum(l.importe) FILTER (WHERE l.codigo = %L), 0)::numeric(18,2) AS %I',
                             codigo, columna), '' ORDER BY orden)
    INTO cols FROM dbo.conceptos_liquidacion;
    OPEN cur FOR EXECUTE
        'SELECT c.identificador_externo AS identificador_externo, c.identificador_propio AS "Interno",
                c.despacho AS "DESPACHO", c.fecha_oficializacion AS "FECHA_OFICIALIZACION",
                c.doc_transporte AS "DOC_TRANSPORTE", c.factura_comercial AS "FacturaComercial"' || coalesce(cols, '') || '
         FROM dbo.caratula c LEFT JOIN dbo.liquidaciones l ON l.despacho = c.despacho
         WHERE c.fecha_oficializacion >= $2::date AND c.fecha_oficializacion < $3::date + 1
           AND (coalesce($1, '''') = '''' OR c.cuit_impo_expo = $1)
         GROUP BY c.despacho
         ORDER BY c.fecha_oficializacion, c.despacho'
        USING cliente, desde, hasta;
    RETURN cur;
END
$$;

-- Lo mismo por ítem / subítem de la liquidación.
CREATE FUNCTION dbo.sp_ReporteImpSubitem(cliente text DEFAULT '', desde timestamp DEFAULT NULL,
    hasta timestamp DEFAULT NULL)
RETURNS refcursor LANGUAGE plpgsql AS $$
DECLARE
    cur refcursor;
    cols text;
BEGIN
    SELECT string_agg(format(', coalesce(sum(l.importe) FILTER (WHERE l.codigo = %L), 0)::numeric(18,2) AS %I',
                             codigo, columna), '' ORDER BY orden)
    INTO cols FROM dbo.conceptos_liquidacion;
    OPEN cur FOR EXECUTE
        'SELECT c.identificador_externo AS identificador_externo, c.identificador_propio AS "Interno",
                c.despacho AS "DESPACHO", l.nro_item AS "Item", l.nro_subitem AS "Subitem",
                c.fecha_oficializacion AS "FECHA_OFICIALIZACION",
                c.doc_transporte AS "DOC_TRANSPORTE", c.factura_comercial AS "FacturaComercial"' || coalesce(cols, '') || '
         FROM dbo.caratula c JOIN dbo.liquidaciones l ON l.despacho = c.despacho
         WHERE c.fecha_oficializacion >= $2::date AND c.fecha_oficializacion < $3::date + 1
           AND (coalesce($1, '''') = '''' OR c.cuit_impo_expo = $1)
         GROUP BY c.despacho, l.nro_item, l.nro_subitem
         ORDER BY c.fecha_oficializacion, c.despacho, l.nro_item NULLS FIRST, l.nro_subitem NULLS FIRST'
        USING cliente, desde, hasta;
    RETURN cur;
END
$$;

-- Pagos VEP del rango (fecha de pago) por boleta y despacho; cliente = CUIT, NULL o vacío = todos.
CREATE FUNCTION dbo.sp_ReporteVEP(cliente text DEFAULT NULL, fechadesde timestamp DEFAULT NULL,
    fechahasta timestamp DEFAULT NULL)
RETURNS TABLE ("NRO_BOLETA" text, "NOMBRE_IMPO_EXPO" text, "DESPACHO" text, "FECHA_OFICIALIZACION" timestamp,
    "TIPO_IMPO_EXPO" text, "IMPORTE_CONVERTIDO" numeric, "IMPORTE_AFECTADO" numeric, "COTIZACION_PAGOS" numeric)
LANGUAGE sql AS $$
    SELECT p.nro_boleta, c.nombre_impo_expo, c.despacho, c.fecha_oficializacion, c.tipo_impo_expo::text,
           sum(p.importe_convertido), sum(p.importe_afectado), max(p.cotizacion_pagos)
    FROM dbo.pagos_vep p JOIN dbo.caratula c ON c.despacho = p.despacho
    WHERE p.fecha_pago >= $2::date AND p.fecha_pago < $3::date + 1
      AND (coalesce($1, '') = '' OR c.cuit_impo_expo = $1)
    GROUP BY p.nro_boleta, c.despacho
    ORDER BY p.nro_boleta, c.despacho
$$;

-- Una fila por boleta VEP pagada en el rango.
CREATE FUNCTION dbo.SP_REP_CARATULA_PAGOS_VEP(fechadesde timestamp, fechahasta timestamp)
RETURNS TABLE ("NRO_BOLETA" text, "FECHA_PAGO" timestamp, "CUIT_IMPO_EXPO" text, "NOMBRE_IMPO_EXPO" text,
    "CANTIDAD_DESPACHOS" integer, "IMPORTE_AFECTADO" numeric, "IMPORTE_CONVERTIDO" numeric, "COTIZACION_PAGOS" numeric)
LANGUAGE sql AS $$
    SELECT p.nro_boleta, max(p.fecha_pago), string_agg(DISTINCT c.cuit_impo_expo, ', '),
           string_agg(DISTINCT c.nombre_impo_expo, ', '), count(DISTINCT p.despacho)::integer,
           sum(p.importe_afectado), sum(p.importe_convertido), max(p.cotizacion_pagos)
    FROM dbo.pagos_vep p JOIN dbo.caratula c ON c.despacho = p.despacho
    WHERE p.fecha_pago >= $1::date AND p.fecha_pago < $2::date + 1
    GROUP BY p.nro_boleta
    ORDER BY max(p.fecha_pago), p.nro_boleta
$$;

-- Detalle de una boleta VEP (el número de boleta llega como @generadorid).
CREATE FUNCTION dbo.SP_REP_PAGOS_BOLETA(generadorid text)
RETURNS TABLE ("NRO_BOLETA" text, "DESPACHO" text, "CONCEPTO" text, "IMPORTE_AFECTADO" numeric,
    "IMPORTE_CONVERTIDO" numeric, "COTIZACION_PAGOS" numeric, "FECHA_PAGO" timestamp)
LANGUAGE sql AS $$
    SELECT p.nro_boleta, p.despacho, p.codigo || ' - ' || k.descripcion, p.importe_afectado, p.importe_convertido,
           p.cotizacion_pagos, p.fecha_pago
    FROM dbo.pagos_vep p JOIN dbo.conceptos_liquidacion k ON k.codigo = p.codigo
    WHERE p.nro_boleta = btrim($1)
    ORDER BY p.despacho, k.orden
$$;

------------------------------------------------------------------------------------------------
-- Reportes_Personalizados
------------------------------------------------------------------------------------------------
-- RETURN = el generadorid nuevo (el @generadorid que manda el llamador no se usa).
CREATE FUNCTION dbo.sp_Reportes_PersonalizadosInsert(generadorid numeric DEFAULT NULL, creadopor numeric DEFAULT NULL,
    creadoel timestamp DEFAULT NULL, modificadopor numeric DEFAULT NULL, modificadoel timestamp DEFAULT NULL,
    nombre text DEFAULT NULL, campos text DEFAULT NULL, notas text DEFAULT NULL, filtroscampos text DEFAULT NULL)
RETURNS TABLE (return_value integer) LANGUAGE sql AS $$
    WITH i AS (
        INSERT INTO dbo.reportes_personalizados (creadopor, creadoel, modificadopor, modificadoel, nombre, campos, notas, filtroscampos)
        VALUES ($2, coalesce($3, now()), $4, coalesce($5, now()), $6, $7, $8, $9)
        RETURNING generadorid)
    SELECT generadorid FROM i
$$;

CREATE FUNCTION dbo.sp_Reportes_PersonalizadosUpdate(generadorid numeric, creadopor numeric DEFAULT NULL,
    creadoel timestamp DEFAULT NULL, modificadopor numeric DEFAULT NULL, modificadoel timestamp DEFAULT NULL,
    nombre text DEFAULT NULL, campos text DEFAULT NULL, notas text DEFAULT NULL, filtroscampos text DEFAULT NULL)
RETURNS TABLE (rows_affected integer) LANGUAGE sql AS $$
    WITH u AS (
        UPDATE dbo.reportes_personalizados
        SET creadopor = $2, creadoel = $3, modificadopor = $4, modificadoel = coalesce($5, now()), nombre = $6,
            campos = $7, notas = $8, filtroscampos = $9
        WHERE generadorid = $1
        RETURNING 1)
    SELECT count(*)::integer FROM u
$$;

CREATE FUNCTION dbo.sp_Reportes_PersonalizadosLoadDynamically(generadorid numeric DEFAULT NULL,
    creadopor numeric DEFAULT NULL, creadoel timestamp DEFAULT NULL, modificadopor numeric DEFAULT NULL,
    modificadoel timestamp DEFAULT NULL, nombre text DEFAULT NULL, campos text DEFAULT NULL)
RETURNS TABLE ("generadorid" integer, "CreadoPor" numeric, "Creadoel" timestamp, "ModificadoPor" numeric,
    "ModificadoEl" timestamp, "Nombre" text, "Campos" text, "Notas" text, "FiltrosCampos" text)
LANGUAGE sql AS $$
    SELECT generadorid, creadopor, creadoel, modificadopor, modificadoel, nombre, campos, notas, filtroscampos
    FROM dbo.reportes_personalizados
    WHERE (coalesce($1, 0) = 0 OR generadorid = $1)
      AND (coalesce($2, 0) = 0 OR creadopor = $2)
      AND ($3 IS NULL OR creadoel::date = $3::date)
      AND (coalesce($4, 0) = 0 OR modificadopor = $4)
      AND ($5 IS NULL OR modificadoel::date = $5::date)
      AND (coalesce($6, '') = '' OR strpos(lower(nombre), lower($6)) > 0)
      AND (coalesce($7, '') = '' OR strpos(lower(campos), lower($7)) > 0)
    ORDER BY generadorid
$$;

CREATE FUNCTION dbo.sp_Reportes_PersonalizadosLoadAll()
RETURNS TABLE ("generadorid" integer, "CreadoPor" numeric, "Creadoel" timestamp, "ModificadoPor" numeric,
    "ModificadoEl" timestamp, "Nombre" text, "Campos" text, "Notas" text, "FiltrosCampos" text)
LANGUAGE sql AS $$
    SELECT generadorid, creadopor, creadoel, modificadopor, modificadoel, nombre, campos, notas, filtroscampos
    FROM dbo.reportes_personalizados ORDER BY nombre, generadorid
$$;

CREATE FUNCTION dbo.sp_Reportes_PersonalizadosDelete(generadorid numeric)
RETURNS TABLE (rows_affected integer) LANGUAGE sql AS $$
    WITH d AS (DELETE FROM dbo.reportes_personalizados WHERE generadorid = $1 RETURNING 1)
    SELECT count(*)::integer FROM d
$$;

CREATE FUNCTION dbo.sp_Reportes_PersonalizadosLoadByPrimaryKey(generadorid numeric)
RETURNS TABLE ("generadorid" integer, "CreadoPor" numeric, "Creadoel" timestamp, "ModificadoPor" numeric,
    "ModificadoEl" timestamp, "Nombre" text, "Campos" text, "Notas" text, "FiltrosCampos" text)
LANGUAGE sql AS $$
    SELECT generadorid, creadopor, creadoel, modificadopor, modificadoel, nombre, campos, notas, filtroscampos
    FROM dbo.reportes_personalizados WHERE generadorid = $1
$$;

-- Ejecuta un reporte personalizado: cada nombre de Campos se busca (sin distinguir mayúsculas)
-- entre las columnas de dbo.vw_despachos y se usa el nombre del catálogo con quote_ident; un nombre
-- desconocido es un error. Despachos oficializados en el rango.
CREATE FUNCTION dbo.sp_Despachos_Reportes_Personalizados_N_Cargar(idreporte integer, fechadesde timestamp,
    fechahasta timestamp)
RETURNS refcursor LANGUAGE plpgsql AS $$
DECLARE
    cur refcursor;
    lista text;
    cols text;
    faltan text;
BEGIN
    SELECT r.campos INTO lista FROM dbo.reportes_personalizados r WHERE r.generadorid = idreporte;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'No existe el reporte personalizado %', idreporte;
    END IF;
    SELECT string_agg(quote_ident(a.attname), ', ' ORDER BY n.orden),
           string_agg(btrim(n.campo), ', ') FILTER (WHERE a.attname IS NULL)
    INTO cols, faltan
    FROM unnest(string_to_array(lista, ',')) WITH ORDINALITY AS n(campo, orden)
    LEFT JOIN pg_attribute a ON a.attrelid = 'dbo.vw_despachos'::regclass AND a.attnum > 0 AND NOT a.attisdropped
                            AND lower(a.attname) = lower(btrim(n.campo, ' []"'))
    WHERE btrim(n.campo, ' []"') <> '';
    IF faltan IS NOT NULL THEN
        RAISE EXCEPTION 'El reporte % tiene campos que no existen: %', idreporte, faltan;
    END IF;
    IF cols IS NULL THEN
        RAISE EXCEPTION 'El reporte % no tiene campos', idreporte;
    END IF;
    OPEN cur FOR EXECUTE
        'SELECT ' || cols || ' FROM dbo.vw_despachos
         WHERE "FECHA_OFICIALIZACION" >= $1::date AND "FECHA_OFICIALIZACION" < $2::date + 1
         ORDER BY "FECHA_OFICIALIZACION", "DESPACHO"'
        USING fechadesde, fechahasta;
    RETURN cur;
END
$$;

------------------------------------------------------------------------------------------------
-- Varios
------------------------------------------------------------------------------------------------
CREATE FUNCTION dbo.VersionBD()
RETURNS TABLE ("Version" text) LANGUAGE sql AS $$
    SELECT version FROM dbo.version_bd ORDER BY fecha DESC, version DESC LIMIT 1
$$;

CREATE FUNCTION dbo.sp_PARAMETROSLoadByPrimaryKey(nombre text)
RETURNS TABLE ("Nombre" text, "Valor" text) LANGUAGE sql AS $$
    SELECT nombre, valor FROM dbo.parametros WHERE lower(nombre) = lower($1)
$$;

-- Copia cada tabla de dbo a un CSV en una carpeta nueva del servidor; @Ubicacion = esa carpeta.
CREATE FUNCTION dbo.sp_BackupDB()
RETURNS TABLE ("Ubicacion" text, return_value integer) LANGUAGE plpgsql AS $$
DECLARE
    carpeta text := '/var/lib/postgresql/backup/VELVANOR_' || to_char(clock_timestamp(), 'YYYYMMDD_HH24MISS');
    t text;
BEGIN
    EXECUTE format('COPY (SELECT 1 WHERE false) TO PROGRAM %L', 'mkdir -p ' || carpeta);
    FOR t IN SELECT tablename FROM pg_tables WHERE schemaname = 'dbo' ORDER BY tablename LOOP
        EXECUTE format('COPY dbo.%I TO %L WITH (FORMAT csv, HEADER)', t, carpeta || '/' || t || '.csv');
    END LOOP;
    RETURN QUERY SELECT carpeta, 0;
END
$$;
