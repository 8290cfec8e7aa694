-- Datos de muestra para las pruebas (después de db/*.sql). Se puede cargar varias veces, con psql
-- o como un solo lote de texto por el sustituto de SQL Server: vacía las tablas de datos y las
-- vuelve a llenar. Usa los estados (1..6), responsables (1..4), tipos de documento (1..5) y
-- conceptos de liquidación de db/03_datos.sql.
-- Clientes: 30712345678 Tecnored S.A., 30709876541 Agroexport del Sur S.R.L.,
-- 30698765432 Textiles Andinos S.A., 20287654329 Gómez Juan Carlos.
-- Despachantes: 20123456789 y 27234567890.

TRUNCATE dbo.caratula, dbo.caratula_items, dbo.caratula_subitems, dbo.caratula_edicion,
         dbo.movimientos_estados_despachos, dbo.carpetas, dbo.documentos, dbo.liquidaciones, dbo.pagos_vep,
         dbo.reportes_personalizados RESTART IDENTITY CASCADE;

INSERT INTO dbo.caratula (despacho, destinacion, tipo_impo_expo, cuit_impo_expo, nombre_impo_expo, identificador_propio,
    identificador_externo, cod_aduana, cuit_despachante, comprador_vendedor, factura_comercial, doc_transporte,
    fecha_oficializacion, hostnameusername) VALUES
    ('17001IC04000555X', 'IC04', 'I', '30712345678', 'Tecnored S.A.', 'T-2017-031', 'OC-3001', '001', '20123456789', 'DELL INC', 'INV-77001', 'MAEU700112233', '2017-06-14 11:20', 'PC01\ana'),
    ('25001IC04000101K', 'IC04', 'I', '30712345678', 'Tecnored S.A.', 'T-2025-001', 'OC-4501', '001', '20123456789', 'DELL INC', 'INV-90211', 'MAEU123456789', '2025-02-10 10:15', 'PC01\ana'),
    ('25073EC01000033B', 'EC01', 'E', '30709876541', 'Agroexport del Sur S.R.L.', 'T-2025-002', NULL, '073', '20123456789', 'GRAIN TRADERS BV', 'E-0003-00000451', 'BL-ROS-25-0077', '2025-03-15 09:40', 'PC02\luis'),
    ('25001IC04000145M', 'IC04', 'I', '30712345678', 'Tecnored S.A.', 'T-2025-003', 'OC-4522', '001', '20123456789', 'HP INC', 'INV-5520-18', 'MSCU998877665', '2025-05-20 14:05', 'PC01\ana'),
    ('25001IC04000230P', 'IC04', 'I', '30698765432', 'Textiles Andinos S.A.', 'T-2025-004', 'PO-TA-889', '001', '20123456789', 'TEXTIL PAULISTA LTDA', 'NF-0045871', 'CRT-BR-25-3341', '2025-07-08 16:30', 'PC02\luis'),
    ('25073EC01000057C', 'EC01', 'E', '30709876541', 'Agroexport del Sur S.R.L.', 'T-2025-005', '', '073', '20123456789', 'GRAIN TRADERS BV', 'E-0003-00000502', 'BL-ROS-25-0131', '2025-09-01 08:50', 'PC02\luis'),
    ('25001EC01000088D', 'EC01', 'E', '30698765432', 'Textiles Andinos S.A.', 'T-2025-006', NULL, '001', '20123456789', 'MODA SANTIAGO SPA', 'E-0002-00000119', 'CRT-AR-25-8812', '2025-11-12 12:00', 'PC01\ana'),
    ('25001IC04000301R', 'IC04', 'I', '20287654329', 'Gómez Juan Carlos', 'T-2025-007', NULL, '001', '27234567890', 'LENOVO PC HK LTD', 'INV-HK-3321', 'AWB-176-55443322', '2025-12-03 10:10', 'PC03\sofia'),
    ('26001IC04000012F', 'IC04', 'I', '30712345678', 'Tecnored S.A.', 'T-2026-001', 'OC-4610', '001', '20123456789', 'DELL INC', 'INV-90877', 'MAEU135792468', '2026-01-15 11:45', 'PC01\ana'),
    ('26001IC04000040H', 'IC04', 'I', '30698765432', 'Textiles Andinos S.A.', 'T-2026-002', NULL, '001', '27234567890', 'TEXTIL PAULISTA LTDA', 'NF-0047002', 'CRT-BR-26-0411', '2026-02-20 15:20', 'PC03\sofia'),
    ('26073EC01000005A', 'EC01', 'E', '30709876541', 'Agroexport del Sur S.R.L.', 'T-2026-003', NULL, '073', '20123456789', 'NORDIC FEED AS', 'E-0003-00000588', 'BL-ROS-26-0009', '2026-03-10 09:05', 'PC02\luis');

-- tipo_bien: 0 bien de uso, 1 comercial, 2 otros; derechos extrazona / intrazona en %.
INSERT INTO dbo.caratula_items (despacho, nro_item, posicion_arancelaria, descripcion, pais_origen, unidad_venta,
    tipo_bien, kilos, cif, der_impo_extrazona, der_impo_intrazona) VALUES
    ('17001IC04000555X', 1, '8471.30.12', 'NOTEBOOK DELL LATITUDE', 'CN', 'UNIDAD', 1, 90, 30000, 16, 0),
    ('25001IC04000101K', 1, '8471.30.12', 'NOTEBOOK DELL LATITUDE', 'CN', 'UNIDAD', 1, 150, 45000, 16, 0),
    ('25001IC04000101K', 2, '8528.52.00', 'MONITOR DELL 24 PULGADAS', 'CN', 'UNIDAD', 1, 300, 9000, 20, 0),
    ('25073EC01000033B', 1, '1001.99.00', 'TRIGO PAN A GRANEL', 'AR', 'KILOGRAMO', 2, 500000, 120000, 0, 0),
    ('25001IC04000145M', 1, '8471.30.12', 'NOTEBOOK HP PROBOOK', 'CN', 'UNIDAD', 1, 80, 26000, 16, 0),
    ('25001IC04000145M', 2, '8443.31.00', 'IMPRESORA MULTIFUNCION HP LASERJET', 'VN', 'UNIDAD', 0, 60, 4000, 14, 0),
    ('25001IC04000230P', 1, '5208.52.00', 'TEJIDO DE ALGODON ESTAMPADO', 'BR', 'METRO', 1, 2500, 18000, 26, 0),
    ('25001IC04000230P', 2, '8452.21.00', 'MAQUINA DE COSER INDUSTRIAL', 'BR', 'UNIDAD', 0, 400, 12000, 14, 0),
    ('25073EC01000057C', 1, '1201.90.00', 'SOJA A GRANEL', 'AR', 'KILOGRAMO', 2, 800000, 310000, 0, 0),
    ('25001EC01000088D', 1, '6109.10.00', 'REMERAS DE ALGODON', 'AR', 'UNIDAD', 1, 350, 14000, 0, 0),
    ('25001IC04000301R', 1, '8471.30.12', 'NOTEBOOK LENOVO THINKPAD', 'CN', 'UNIDAD', 1, 12, 6000, 16, 0),
    ('25001IC04000301R', 2, '9503.00.99', 'JUGUETES DIDACTICOS', 'CN', 'KILOGRAMO', 2, 40, 800, 35, 0),
    ('26001IC04000012F', 1, '8471.30.12', 'NOTEBOOK DELL LATITUDE', 'CN', 'UNIDAD', 1, 120, 38000, 16, 0),
    ('26001IC04000012F', 2, '8517.13.00', 'TELEFONO CELULAR SAMSUNG', 'VN', 'UNIDAD', 1, 50, 22000, 16, 0),
    ('26001IC04000040H', 1, '5208.52.00', 'TEJIDO DE ALGODON ESTAMPADO', 'BR', 'METRO', 1, 3000, 21000, 26, 0),
    ('26073EC01000005A', 1, '1001.99.00', 'TRIGO PAN A GRANEL', 'AR', 'KILOGRAMO', 2, 450000, 105000, 0, 0);

INSERT INTO dbo.caratula_subitems (despacho, nro_item, nro_subitem, marca, modelo, sufijos_de_valor,
    cantidad_declarada, precio_unitario, monto_fob) VALUES
    ('17001IC04000555X', 1, 1, 'DELL', 'LATITUDE 3470', 'AA(0)', 40, 700, 28000),
    ('25001IC04000101K', 1, 1, 'DELL', 'LATITUDE 5440', 'AA(0) AB(NUEVO)', 50, 850, 42500),
    ('25001IC04000101K', 1, 2, 'DELL', 'LATITUDE 7440', 'AA(0) AB(NUEVO)', 2, 1100, 2200),
    ('25001IC04000101K', 2, 1, 'DELL', 'P2423', 'AA(0)', 40, 200, 8000),
    ('25073EC01000033B', 1, 1, 'S/M', 'S/M', NULL, 500000, 0.24, 120000),
    ('25001IC04000145M', 1, 1, 'HP', 'PROBOOK 450 G10', 'AA(0)', 30, 820, 24600),
    ('25001IC04000145M', 2, 1, 'HP', 'LASERJET M428', 'AA(0)', 10, 380, 3800),
    ('25001IC04000230P', 1, 1, 'S/M', 'S/M', 'ZZ(ESTAMPADO)', 6000, 2.8, 16800),
    ('25001IC04000230P', 2, 1, 'JUKI', 'DDL-8700', 'AA(0)', 20, 560, 11200),
    ('25073EC01000057C', 1, 1, 'S/M', 'S/M', NULL, 800000, 0.3875, 310000),
    ('25001EC01000088D', 1, 1, 'ANDINA', 'BASICA', NULL, 2000, 4.5, 9000),
    ('25001EC01000088D', 1, 2, 'ANDINA', 'ESTAMPADA', NULL, 1000, 5, 5000),
    ('25001IC04000301R', 1, 1, 'LENOVO', 'THINKPAD E14', 'AA(0)', 8, 720, 5760),
    ('25001IC04000301R', 2, 1, 'S/M', 'S/M', NULL, 40, 18, 720),
    ('26001IC04000012F', 1, 1, 'DELL', 'LATITUDE 5440', 'AA(0) AB(NUEVO)', 42, 860, 36120),
    ('26001IC04000012F', 2, 1, 'SAMSUNG', 'GALAXY A55', 'AA(0)', 60, 350, 21000),
    ('26001IC04000040H', 1, 1, 'S/M', 'S/M', 'ZZ(ESTAMPADO)', 7000, 2.85, 19950),
    ('26073EC01000005A', 1, 1, 'S/M', 'S/M', NULL, 450000, 0.23, 103500);

INSERT INTO dbo.caratula_edicion (despacho, id_estado_despacho, id_responsable, cop_notas, fechaready) VALUES
    ('17001IC04000555X', 6, 1, 'Cerrado', '2017-06-30'),
    ('25001IC04000101K', 6, 1, 'Entregado en depósito del cliente', '2025-02-20'),
    ('25073EC01000033B', 6, 2, 'Cumplido de embarque recibido', '2025-03-25'),
    ('25001IC04000145M', 5, 3, 'Falta facturar honorarios', NULL),
    ('25001IC04000230P', 4, 3, 'Canal rojo, verificación física pendiente', NULL),
    ('26001IC04000012F', 3, 1, NULL, NULL),
    ('26001IC04000040H', 2, 4, 'Esperando certificado de origen', NULL);

INSERT INTO dbo.movimientos_estados_despachos (creadopor, creadoel, modificadopor, modificadoel, idn_despacho, id_estado,
    fecha, descripcion, fechamovestado, canal, manifiesto) VALUES
    (1, '2025-02-06', 1, '2025-02-06', '25001IC04000101K', 2, '2025-02-06 09:00', 'Legajo armado', '06/02/2025', NULL, '25001MANI000311S'),
    (1, '2025-02-10', 1, '2025-02-10', '25001IC04000101K', 3, '2025-02-10 10:15', 'Oficializado', '10/02/2025', 'VERDE', '25001MANI000311S'),
    (1, '2025-02-12', 1, '2025-02-12', '25001IC04000101K', 5, '2025-02-12 15:30', 'Libramiento', '12/02/2025', 'VERDE', '25001MANI000311S'),
    (1, '2025-02-20', 1, '2025-02-20', '25001IC04000101K', 6, '2025-02-20 18:00', 'Carpeta cerrada', '20/02/2025', 'VERDE', '25001MANI000311S'),
    (2, '2025-03-15', 2, '2025-03-15', '25073EC01000033B', 3, '2025-03-15 09:40', 'Oficializado', '15/03/2025', 'VERDE', NULL),
    (2, '2025-03-25', 2, '2025-03-25', '25073EC01000033B', 6, '2025-03-25 17:00', 'Cumplido', '25/03/2025', 'VERDE', NULL),
    (1, '2025-05-20', 1, '2025-05-20', '25001IC04000145M', 3, '2025-05-20 14:05', 'Oficializado', '20/05/2025', 'NARANJA', '25001MANI000702T'),
    (1, '2025-05-23', 1, '2025-05-23', '25001IC04000145M', 4, '2025-05-23 10:00', 'Control documental', '23/05/2025', 'NARANJA', '25001MANI000702T'),
    (1, '2025-05-27', 1, '2025-05-27', '25001IC04000145M', 5, '2025-05-27 12:40', 'Libramiento', '27/05/2025', 'NARANJA', '25001MANI000702T'),
    (3, '2025-07-08', 3, '2025-07-08', '25001IC04000230P', 3, '2025-07-08 16:30', 'Oficializado', '08/07/2025', 'ROJO', '25001MANI001120B'),
    (3, '2025-07-10', 3, '2025-07-10', '25001IC04000230P', 4, '2025-07-10 09:15', 'Verificación física asignada', '10/07/2025', 'ROJO', '25001MANI001120B'),
    (1, '2026-01-15', 1, '2026-01-15', '26001IC04000012F', 3, '2026-01-15 11:45', 'Oficializado', '15/01/2026', 'VERDE', '26001MANI000045C'),
    (4, '2026-02-18', 4, '2026-02-18', '26001IC04000040H', 2, '2026-02-18 10:00', 'Legajo en armado', '18/02/2026', NULL, NULL),
    (1, '2015-12-15', 1, '2015-12-15', '17001IC04000555X', 1, '2015-12-15 10:00', 'Legajo abierto', '15/12/2015', NULL, NULL);

INSERT INTO dbo.carpetas (carpeta, fechaalta, cuit_cliente, cliente, tipo_impo_expo, despacho, fechasolicitudfondos,
    fecharecepcionfondos, fechaliberacion, fechafactura, fechacobrofactura, fechaoficializaciondjai, observaciones) VALUES
    ('T-2017-031', '2017-06-01', '30712345678', 'Tecnored S.A.', 'I', '17001IC04000555X', '2017-06-05', '2017-06-08', '2017-06-16', '2017-06-20', '2017-07-05', '2017-05-20', NULL),
    ('T-2025-001', '2025-01-28', '30712345678', 'Tecnored S.A.', 'I', '25001IC04000101K', '2025-02-03', '2025-02-05', '2025-02-12', '2025-02-18', '2025-03-03', NULL, 'Entrega parcial'),
    ('T-2025-002', '2025-03-05', '30709876541', 'Agroexport del Sur S.R.L.', 'E', '25073EC01000033B', NULL, NULL, '2025-03-16', '2025-03-20', '2025-04-02', NULL, NULL),
    ('T-2025-003', '2025-05-09', '30712345678', 'Tecnored S.A.', 'I', '25001IC04000145M', '2025-05-14', '2025-05-16', '2025-05-27', NULL, NULL, NULL, 'Canal naranja'),
    ('T-2025-004', '2025-06-25', '30698765432', 'Textiles Andinos S.A.', 'I', '25001IC04000230P', '2025-07-01', '2025-07-04', NULL, NULL, NULL, NULL, 'Canal rojo'),
    ('T-2025-005', '2025-08-20', '30709876541', 'Agroexport del Sur S.R.L.', 'E', '25073EC01000057C', NULL, NULL, '2025-09-02', '2025-09-08', NULL, NULL, NULL),
    ('T-2025-006', '2025-11-03', '30698765432', 'Textiles Andinos S.A.', 'E', '25001EC01000088D', NULL, NULL, '2025-11-13', NULL, NULL, NULL, NULL),
    ('T-2025-007', '2025-11-24', '20287654329', 'Gómez Juan Carlos', 'I', '25001IC04000301R', '2025-11-26', '2025-12-01', '2025-12-05', '2025-12-09', NULL, NULL, 'Courier'),
    ('T-2025-008', '2025-12-15', '30712345678', 'Tecnored S.A.', 'I', NULL, '2025-12-18', NULL, NULL, NULL, NULL, NULL, 'Esperando arribo'),
    ('T-2026-001', '2026-01-05', '30712345678', 'Tecnored S.A.', 'I', '26001IC04000012F', '2026-01-09', '2026-01-12', NULL, NULL, NULL, NULL, NULL),
    ('T-2026-002', '2026-02-10', '30698765432', 'Textiles Andinos S.A.', 'I', '26001IC04000040H', '2026-02-16', NULL, NULL, NULL, NULL, NULL, NULL),
    ('T-2026-003', '2026-03-02', '30709876541', 'Agroexport del Sur S.R.L.', 'E', '26073EC01000005A', NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    ('T-2026-004', '2026-03-20', '30709876541', 'Agroexport del Sur S.R.L.', 'E', NULL, NULL, NULL, NULL, NULL, NULL, NULL, 'Cupo en trámite');

INSERT INTO dbo.documentos (despacho, nro_item, tipodocumentoid, nrodocumento, fechavencimiento) VALUES
    ('25001IC04000101K', 1, 4, 'SE-2025-0045', '2026-12-31'),
    ('25001IC04000101K', 2, 4, 'SE-2025-0046', '2026-12-31'),
    ('25001IC04000101K', 1, 1, 'INV-90211', NULL),
    ('25001IC04000145M', 1, 3, 'LNA-77812', '2025-08-31'),
    ('25001IC04000230P', 1, 2, 'CO-BR-2025-1123', '2026-07-08'),
    ('25001IC04000230P', 2, 2, 'CO-BR-2025-1124', '2026-07-08'),
    ('25001IC04000301R', 1, 4, 'SE-2025-0311', '2027-06-30'),
    ('26001IC04000012F', 1, 4, 'SE-2025-0045', '2026-12-31'),
    ('26001IC04000040H', 1, 2, 'CO-BR-2026-0087', '2027-02-20'),
    ('25073EC01000033B', 1, 5, 'SENASA-EXP-5521', NULL);

-- Liquidación calculada desde los ítems: valor en aduana, derecho de importación (alícuota
-- extrazona del ítem), tasa de estadística 3 %, IVA 21 %, IVA adicional 20 %, ganancias 6 %,
-- IIBB CABA 2,5 % para importaciones; derecho de exportación 12 % y reintegro 3 % para
-- exportaciones; arancel SIM por despacho. El primer despacho de 2025 liquida por subítem.
INSERT INTO dbo.liquidaciones (despacho, nro_item, nro_subitem, codigo, importe)
SELECT i.despacho, i.nro_item, CASE WHEN i.despacho = '25001IC04000101K' THEN s.nro_subitem END, k.codigo,
       round(i.cif * s.monto_fob / sum(s.monto_fob) OVER (PARTITION BY i.despacho, i.nro_item, k.codigo) * CASE k.codigo
           WHEN '000' THEN 1
           WHEN '010' THEN i.der_impo_extrazona / 100
           WHEN '011' THEN 0.03
           WHEN '027' THEN 0.21 * (1 + i.der_impo_extrazona / 100 + 0.03)
           WHEN '029' THEN 0.20 * (1 + i.der_impo_extrazona / 100 + 0.03)
           WHEN '031' THEN 0.06 * (1 + i.der_impo_extrazona / 100 + 0.03)
           WHEN '902' THEN 0.025 * (1 + i.der_impo_extrazona / 100 + 0.03)
           WHEN '015' THEN 0.12
           WHEN '035' THEN 0.03 END, 2)
FROM dbo.caratula_items i
JOIN dbo.caratula c ON c.despacho = i.despacho
JOIN dbo.caratula_subitems s ON s.despacho = i.despacho AND s.nro_item = i.nro_item
JOIN dbo.conceptos_liquidacion k ON k.codigo IN ('000', '010', '011', '027', '029', '031', '902', '015', '035')
WHERE (c.tipo_impo_expo = 'I' AND k.codigo IN ('000', '010', '011', '027', '029', '031', '902'))
   OR (c.tipo_impo_expo = 'E' AND k.codigo IN ('000', '015', '035'));

INSERT INTO dbo.liquidaciones (despacho, codigo, importe)
SELECT despacho, CASE tipo_impo_expo WHEN 'I' THEN '033' ELSE '034' END, 10 FROM dbo.caratula;

-- Pagos VEP de los tributos de importación (sin valor en aduana), uno por despacho.
INSERT INTO dbo.pagos_vep (nro_boleta, despacho, codigo, importe_afectado, cotizacion_pagos, importe_convertido, fecha_pago)
SELECT b.nro_boleta, l.despacho, l.codigo, sum(l.importe), b.cotizacion, round(sum(l.importe) * b.cotizacion, 2), b.fecha
FROM dbo.liquidaciones l
JOIN (VALUES ('170614001', '17001IC04000555X', 17.9800, timestamp '2017-06-14 11:00'),
             ('250210001', '25001IC04000101K', 1052.5000, timestamp '2025-02-10 09:30'),
             ('250520001', '25001IC04000145M', 1135.0000, timestamp '2025-05-20 13:10'),
             ('250708001', '25001IC04000230P', 1228.7500, timestamp '2025-07-08 15:45'),
             ('251203001', '25001IC04000301R', 1460.2500, timestamp '2025-12-03 09:20'),
             ('260115001', '26001IC04000012F', 1475.0000, timestamp '2026-01-15 10:50'))
     AS b (nro_boleta, despacho, cotizacion, fecha) ON b.despacho = l.despacho
WHERE l.codigo <> '000'
GROUP BY b.nro_boleta, l.despacho, l.codigo, b.cotizacion, b.fecha;

INSERT INTO dbo.reportes_personalizados (creadopor, creadoel, modificadopor, modificadoel, nombre, campos, notas, filtroscampos) VALUES
    (1, '2025-06-01', 1, '2025-06-01', 'Despachos por cliente', 'DESPACHO,DESTINACION,NOMBRE_IMPO_EXPO,FECHA_OFICIALIZACION', 'Listado simple', '[DESTINACION] = ''IC04'''),
    (1, '2025-06-02', 1, '2025-06-15', 'Seguimiento de carpetas', 'IDENTIFICADOR_PROPIO,DESPACHO,ESTADO,RESPONSABLE,FechaReady,OBSERVACIONES', 'Carpetas abiertas', '[ESTADO] <> ''Finalizado''');
