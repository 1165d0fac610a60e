using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace CLTS
{
	/// <summary>
	/// Validate에 대한 요약 설명입니다.
	/// </summary>
	public class IsValidate
	{

        #region Description : Date Sting Convert
        /// <summary>
        /// yyyy-MM-dd hh:mm:ss 형태의 문자열인지 사전에 확인하는 limitation도 있음.
        /// 하지만 문제유발하지 않는 곳에 쓰세요.
        /// </summary>
        /// <param name="strDate">yyyy-MM-dd hh:mm:ss</param>
        /// <returns></returns>
        public bool IsDateValidate(string strDate)
        {
            // Any text DateTime.Parse accepts under the current culture returns true, not just
            // yyyy-MM-dd hh:mm:ss. Null or unparsable input is swallowed and gives false.
            bool result = false;

            try
            {
                DateTime.Parse(strDate);         
                result = true;
            }
            catch{}
            return result;
        }

        /// <summary>
        /// String -> DateTime화 Convert.ToDateTime 호출전에 일반변환가능한 형태 다시체크해서 변환
        /// </summary>
        /// <param name="strData">01234567890123 or 0123456789012345 or 2006-07-21 07:22:42 [type:object]</param>
        /// <returns>[type:DateTime]</returns>
        public DateTime IsDateTimeFormat(object strData)
        {
            // The current time is the fallback. Unrecognised lengths, a 15-character string, null
            // (length 0) and failed parses all return DateTime.Now rather than an error.
            DateTime dtDefault = System.DateTime.Now;
            try
            {
                string strSource = Convert.ToString(strData);
                int len = Convert.ToString(strSource).Length;
                switch (len)
                {
                    case 19:  //2006-09-01 01:34:23
                        dtDefault = Convert.ToDateTime(strSource);
                        break;
                    // The digits are rebuilt into a parsable form, e.g. "20060901013423" becomes
                    // "2006-09-01 01:34:23".
                    case 14:  //20060901013423
                        dtDefault = Convert.ToDateTime(string.Format("{0}-{1}-{2} {3}:{4}:{5}", strSource.Substring(0,4), strSource.Substring(4,2), strSource.Substring(6,2), strSource.Substring(8,2), strSource.Substring(10,2), strSource.Substring(12,2)));
                        break;
                    case 15:
                        break;
                    // 16 characters go to Convert.ToDateTime unchanged, so they must already
                    // parse, e.g. "2006-09-01 01:34".
                    case 16:
                        dtDefault = Convert.ToDateTime(strSource);
                        break;
                }
            }
            catch{}
			return dtDefault;
        }
        #endregion

       #region Description : Numberic Check
        /// <summary>
        /// 숫자를 가진 문자열인지 체크해내는 함수
        /// </summary>
        /// <param name="strData">모든 타입의 데이타</param>
        /// <returns></returns>
        public bool IsNumericValidate(object strData)
        {
            bool result = false;
            try
            {
                //특수문자로 판단되는 값은 먼저 체크
                Regex Reg = new Regex("^[-,+,.,0-9]");  
                if(Reg.IsMatch(Convert.ToString(strData)))
                {
                    Convert.ToDouble(strData);
                    result = true;
                }
            }
            catch
            {
            }
		    return result;
        }
        #endregion

        #region Description : Boolean Check
        /// <summary>
        /// Boolean 타입인지 확인후 결과 바로리턴
        /// 변환시에 패스되는 값에 대해서 항상 False가 리턴됨.
        /// </summary>
        /// <param name="strData"></param>
        /// <returns>BOOLEAN</returns>
        public bool IsBooleanFormat(object strData)
        {
            // Empty or unconvertible input gives false.
            return IsBooleanValidate(Convert.ToString(strData), false);
        }

        /// <summary>
        /// Boolean 타입인지 확인후 결과 바로리턴
        /// </summary>
        /// <param name="strData"></param>
        /// <returns>BOOLEAN</returns>
        public bool IsBooleanFormat(object strData, bool bDefult)
        {
            return IsBooleanValidate(Convert.ToString(strData), bDefult);
        }

        /// <summary>
        /// Boolean인 확인해서 string => Boolean 으로변환
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="bDefult"></param>
        /// <returns></returns>
		public bool IsBooleanValidate(string strData, bool bDefult)
		{
			try
			{
			    // Empty text returns the default directly. Null throws on Equals, and the catch
			    // returns the default.
			    if(strData.Equals(""))
				{
				    return bDefult;
                }
				// Only "true" or "false" convert, in any case. "1", "Y" and other text keep
				// bDefult.
				bool flg = Convert.ToBoolean(strData);
				bDefult = flg;
			}
            catch{}
		    return bDefult;	
		}
        #endregion

        #region Description: 숫자 체크 및 확인
        /// <summary>
        /// 리턴형이 int임
        /// 변환시에 패스되는 값에 대해서 항상 0가 리턴됨.
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public int IsIntegerFormat(object strData)
        {
            // Convert.ToInt32(double) rounds to nearest, ties to even: "2.5" gives 2 and "3.5"
            // gives 4. Values outside the int range give 0 as well.
            try { return Convert.ToInt32((IsNumericFormat(Convert.ToString(strData), 0.0f))); }
            catch { return 0; }
        }
        /// <summary>
        /// 리턴형이 int임
        /// defualt 값을 추가로 지정할수있다.
        /// </summary>
        /// <param name="strData">원하는 형태의 모든DATA</param>
        /// <param name="intDefault">Converting 하는데 오류가 발생했을경우 리턴에될 값</param>
        /// <returns></returns>
        public int IsIntegerFormat(object strData, int intDefault)
        {
            try { return Convert.ToInt32((IsNumericFormat(Convert.ToString(strData), intDefault))); }
            catch { return intDefault; }
        }

        /// <summary>
        /// 리턴형이 Double임
        /// 변환시에 패스되는 값에 대해서 항상 0가 리턴됨.
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public double IsDoubleFormat(object strData)
        {
            return IsNumericFormat(Convert.ToString(strData), 0.0f);
        }
        /// <summary>
        /// 리턴형이 Double임
        /// 리턴값이 Defualt 임
        /// Defualt 값을 지정할수있다.
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="dblDefault"></param>
        /// <returns></returns>
        public double IsDoubleFormat(object strData, double dblDefault)
        {
            return IsNumericFormat(Convert.ToString(strData), dblDefault);
        }

        /// <summary>
        /// 리턴형이 Double임
        /// 리턴값이 Defualt 임
        /// Defualt 값을 지정할수있다.
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="dblDefault"></param>
        /// <returns></returns>
        public double IsNumericFormat(string strData, double dblDefault)
        {
            try
            {
                // Same first-character gate as IsNumericValidate. Null throws inside the try and
                // returns dblDefault.
                Regex Reg = new Regex("^[-,+,.,0-9]");  
                if(Reg.IsMatch(strData))    
                {
                    double dbl = Convert.ToDouble(strData);
                    dblDefault = dbl;
                }
            }
            catch{}
            return dblDefault;	
        }

        /// <summary>
        /// Null은 "" 로변환
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public string IsNumericNull(string strData)
        {
            string strDefault = "";

            try
            {
                // Blank, null or non-numeric input gives "". Numbers come back in double form,
                // e.g. "007.50" gives "7.5".
                if (!strData.Trim().Equals(""))
                {
                    Regex Reg = new Regex("^[-,+,.,0-9]");  
                    if(Reg.IsMatch(strData))    
                    {
                        strDefault = Convert.ToDouble(strData).ToString();
                    }
                }
            }
            catch{}
            return strDefault;			
        }
        #endregion

        #region 임시함수
        /// <summary>
        /// String형변환
        /// </summary>
        /// <param name="strVal">string</param>
        /// <param name="intLen">cut</param>
        /// <returns></returns>
        public int StrToInt(string strVal, int intLen)
        {
            // Substring(intLen) skips the first intLen characters. It does not cut to that length:
            // "ABC123" with intLen 3 gives 123.
            if(strVal.Length < intLen)
            {
                return IsIntegerFormat(IsNumericNull(strVal));
            }
            // An empty or non-numeric remainder gives 0; a fractional one is rounded.
            return IsIntegerFormat(IsNumericNull(strVal.Substring(intLen)));
        }
        #endregion
            
	}
}
