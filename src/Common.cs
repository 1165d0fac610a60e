using System;

namespace CLTS
{
    /// <summary>
    /// 공통 변수: the settings, link states and laser readings that the screen, the links and the
    /// timers share.
    /// </summary>
    public static class Common
    {
        #region 메시지
        public static string EventMsg1 = "";                 // 이벤트 메시지
        public static string AlarmMsg1 = "";                 // 알람 메시지
        #endregion

        #region 통신상태
        public static bool bTcpStat = false;                 // 상위서버
        public static bool bDxStat = false;                  // DX 레이저
        public static bool bDyStat = false;                  // DY 레이저
        public static bool bDyStat2 = false;                 // DY2 레이저
        public static bool bDzStat = false;                  // DZ 레이저
        public static bool bDzStat2 = false;                 // DZ2 레이저
        public static bool bSbPlcStat = false;               // 하역장 PLC
        public static bool bCDPlcStat = false;               // 충돌방지 PLC
        public static bool bSystemOnOff = false;
        #endregion

        #region 레이저 위치
        public static int intDX = 0;
        public static int intDY = 0;
        public static int intDY2 = 0;
        public static int intDZ = 0;
        public static int intDZ2 = 0;
        public static int intRecvDX = 0;                     // DX 수신 원값
        public static int intRecvDY = 0;                     // DY 수신 원값
        public static int intBeforeDX = 0;
        public static int intBeforeDY = 0;
        public static int intGapDx = 0;
        public static int intDxRcvCnt = 0;                   // 수신 감시 카운트
        public static int intDyRcvCnt = 0;
        public static int intDyRcvCnt2 = 0;
        public static int intDzRcvCnt = 0;
        public static int intDzRcvCnt2 = 0;
        public static int intMaxDX = 0;                      // 야드 X 최대
        public static int intMaxDY = 0;                      // 야드 Y 최대
        public static int intLaserXRevision = 0;
        public static int intLaserYRevision1 = 0;
        public static int intLaserYRevision2 = 0;
        public static int intLaserZRevision1 = 0;
        public static int intLaserZRevision2 = 0;
        public static double dblDZcal = 1;                   // DZ 환산계수
        public static string strLaserXDir = "";
        public static string strLaserYDir = "";
        public static string strLaserYDir2 = "";
        public static string strDxtype = "";
        public static string strDyType = "";
        public static string strCraneDir = "";
        public static string strCabinDir = "";
        public static bool m_bApproach = false;
        #endregion

        #region 크레인 상태
        public static string strCraneNo = "";                // 크레인 명칭 (EQP_CD)
        public static string strJobState = "";               // wait / up / down
        public static string strMode = "";                   // 1 ON-LINE / 2 OFF-LINE
        public static string strFault = "";                  // R 정상 / B 고장
        public static string strTongMode = "";               // 통 모드 (A/M/...)
        public static string strTongKey = "";                // 통 키
        public static bool bDzOnOff = false;                 // 자동 권상/권하 사용
        public static bool bPickPutUsed = false;             // 현재 지시 실적 보고여부
        public static bool bJisiBeep = false;
        public static bool bLoadCellUsed = false;
        public static double dblLoadCell = 0;
        public static double dblLoadTolPlus = 0;
        public static double dblLoadTolMinus = 0;
        public static int intWeight = 0;
        public static int intGrabNum = 0;
        public static int intUP_REQ_SH = 0;                  // 강제권상 매수
        #endregion

        #region 충돌방지 PLC
        public static string strPlcCD0 = "";
        public static string strPlcCD1 = "";
        public static string strPlcCD2 = "";
        public static string strPlcCD3 = "";
        public static string strPlcCD4 = "";
        public static string strPlcCD5 = "";
        public static string strPlcCD6 = "";
        public static string strPlcCDLog = "";
        public static string strPlcCDPlace = "";
        #endregion

        #region 송신 전문 ID
        public static string strSndHeader1 = "CM1PB05";      // 권상실적
        public static string strSndHeader2 = "CM1PB06";      // 권하실적
        public static string strSndHeader3 = "CM1PB02";      // 지시요구
        public static string strSndHeader4 = "CM1PB04";      // 고장모드
        public static string strSndHeader5 = "CM1PB03";      // 운전모드
        public static string strSndHeader6 = "SRCRN01";      // 위치정보
        public static string strSndHeader7 = "CM1PB12";      // 강제권상
        public static string strSndHeader8 = "CM1PB08";      // 인터록, 강제권하
        public static string strSndHeader9 = "CM1PB09";      // 지시선택
        public static string strSndHeader10 = "CM1PB10";     // 파일링
        #endregion
    }
}
