-- Crane screen settings read by InitInfo.Req_InitInfo (schema PLMOD).
CREATE SCHEMA IF NOT EXISTS PLMOD;

-- CLTS 주요정보: one row per crane, found by the crane PC's address
CREATE TABLE IF NOT EXISTS PLMOD.TB_CLTS (
    CR_IP              varchar(15) PRIMARY KEY,  -- 설비IP
    CR_ID              varchar(10),              -- 설비NO
    CR_NAME            varchar(10),              -- 설비명
    L2_IP              varchar(15),              -- 접속서버IP
    L2_PORT            varchar(5),               -- 접속서버PORT
    GW_TYPE            varchar(10),              -- GATEWAY타입
    GW_NAME            varchar(20),              -- GATEWAY설비명
    GW_IP              varchar(15),              -- GATEWAYIP
    GW_DX_PORT         varchar(5),               -- DRIVE X국번
    GW_DY1_PORT        varchar(5),               -- DRIVE Y국번/내륜
    GW_DY2_PORT        varchar(5),               -- DRIVE Y국번/외륜
    GW_DZ1_PORT        varchar(5),               -- DRIVE Z국번/내륜
    GW_DZ2_PORT        varchar(5),               -- DRIVE Z국번/외륜
    GW_DIO_PORT        varchar(5),               -- DI/O국번
    GW_HEIGHT_NUM      varchar(10),              -- 주차장치 지그옵셋 값
    GW_HEIGHT_PLC      varchar(1),               -- 주차장치 고정PLC
    GW_HEIGHT_PLC_IP   varchar(15),              -- 주차장치PLC IP
    GW_HEIGHT_PLC_PORT varchar(5),               -- 주차장치PLC PORT
    GW_DX_TYPE         varchar(10),              -- DRIVE X 타입
    GW_DY1_TYPE        varchar(10),              -- DRIVE Y1
    GW_DY2_TYPE        varchar(10),              -- DRIVE Y2
    GW_GRAB_NUM        varchar(1),               -- 처리매수
    ALARM_SOUND        varchar(1),               -- 경보처리
    AUTO_DOWN          varchar(1),               -- 치매처리사용여부
    EMER_STOP          varchar(1),               -- 비상정지
    VER_CHEK           varchar(10),              -- 버전체크
    GW_PLC_CD_IP       varchar(15),              -- PC-L2 PLC IP
    GW_PLC_CD_PORT     varchar(5)                -- PC-L2 PLC PORT
);

-- 설비정보: the rows with DATA_END_F = 'N' are current
CREATE TABLE IF NOT EXISTS PLMOD.TB_EQP_INFO (
    EQP_CD      varchar(10),   -- 설비CODE (= TB_CLTS.CR_NAME)
    PROB_STATUS varchar(1),    -- 고장상태 정상-"R" / 고장-"B"
    HNDL_MODE   varchar(1),    -- 운전모드 "2" OFF-LINE, 그 외 ON-LINE
    CRN_X_TP    varchar(1),    -- X주행방향 "0" +, "1" -
    CRN_Y_TP    varchar(1),    -- Y횡행방향 "0" +, "1" -
    X_REVISE    varchar(10),   -- X주행보정값
    Y1_REVISE   varchar(10),   -- Y주행보정값/내륜
    Y2_REVISE   varchar(10),   -- Y주행보정값/외륜
    Z1_REVISE   varchar(10),   -- Z주행보정값/내륜
    Z2_REVISE   varchar(10),   -- Z주행보정값/외륜
    CRN_OP_DIR  varchar(1),    -- 운전실방향 "L" / "R"
    DATA_END_F  varchar(1)     -- 종료여부 "N" 사용중
);

-- 베이정보: yard size per bay group (second character of CR_NAME)
CREATE TABLE IF NOT EXISTS PLMOD.TB_BAY_INFO (
    BAY_GP varchar(1) PRIMARY KEY,  -- 베이구분
    MAX_X  varchar(10),             -- 야드 X 최대 (10000 이상)
    MAX_Y  varchar(10)              -- 야드 Y 최대 (10000 이상)
);

-- 이적설비 인터락 구간: at most 10 per bay are read
CREATE TABLE IF NOT EXISTS PLMOD.TB_TRANS_INFO (
    BAY_GP             varchar(1),    -- 베이구분 (TB_BAY_INFO.BAY_GP)
    IL_EQP_CD          varchar(10),   -- 이적설비코드 (6자 이상: DAPU01, DAPU02, ABSB01 ...)
    IL_STATUS          varchar(1),    -- 이적설비상태 "L" 설정 / "R" 해제
    IL_SIDE            varchar(1),    -- 진입방향 "L" / "R"
    CROSS_CRD_START    varchar(10),   -- X좌표 시작
    CROSS_CRD_END      varchar(10),   -- X좌표 끝
    CROSS_CRD_OFFSET   varchar(10),   -- X좌표 오프셋
    FORWARD_CRD_START  varchar(10),   -- Y좌표 시작
    FORWARD_CRD_END    varchar(10),   -- Y좌표 끝
    FORWARD_CRD_OFFSET varchar(10),   -- Y좌표 오프셋
    PRIMARY KEY (BAY_GP, IL_EQP_CD)
);
