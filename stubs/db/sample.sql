-- Stands in for the plant database's rows: one sample crane (YCR201, bay group "C") whose links all point at the yard stand-in on 127.0.0.1.
INSERT INTO PLMOD.TB_CLTS VALUES (
    '172.29.99.21', '201', 'YCR201',
    '127.0.0.1', '9101',                                  -- host server
    'LASER', 'YCR201GW', '127.0.0.1',                     -- gateway
    '9102', '9103', '9105', '9104', '9106', '9110',       -- DX, DY1, DY2, DZ1, DZ2, DI/O
    '1', '1', '127.0.0.1', '9107',                        -- height factor, yard PLC on/ip/port
    'LASER', 'LASER', 'LASER', '1',                       -- DX/DY1/DY2 type, grabs
    '1', '1', '1', '1',                                   -- ALARM_SOUND, AUTO_DOWN, EMER_STOP, VER_CHEK
    '127.0.0.1', '9108');                                 -- collision PLC

INSERT INTO PLMOD.TB_EQP_INFO VALUES ('YCR201', 'R', '1', '0', '0', '0', '0', '0', '0', '0', 'L', 'N');

INSERT INTO PLMOD.TB_BAY_INFO VALUES ('C', '300000', '40000');

-- DAPU02 파일러(픽업), DAPU01 디파일러(차량), ABSB01 핸드스카핑장
INSERT INTO PLMOD.TB_TRANS_INFO VALUES
    ('C', 'DAPU01', 'L', 'L', '20000', '30000', '500', '0', '10000', '500'),
    ('C', 'DAPU02', 'R', 'R', '60000', '70000', '500', '0', '10000', '500'),
    ('C', 'ABSB01', 'R', 'L', '120000', '140000', '1000', '5000', '25000', '1000');
