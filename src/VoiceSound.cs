using System;
using System.IO;
using System.Media;

namespace CLTS
{
    /// <summary>
    /// 음성 안내: Voice 폴더의 N.wav 를 재생한다.
    /// </summary>
    public class VoiceSound
    {
        private const string TASK = "VOICE";
        private LogManage log = new LogManage();
        private SoundPlayer player;

        public void VoiceOutPut(int intVoiceNo)
        {
            try
            {
                string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("Voice", intVoiceNo + ".wav"));
                if (player != null) player.Stop();
                player = new SoundPlayer(strFile);
                player.Play();
                log.LogWrite(TASK, "음성출력 [" + intVoiceNo + "]");
            }
            catch (Exception ex)
            {
                log.LogErrorWrite(TASK, "음성출력 Exception Message[" + ex.Message + "]");
            }
        }
    }

    /// <summary>
    /// 경고음: 호출한 스레드를 막지 않고 울린다.
    /// </summary>
    public class BeepSound
    {
        public void BeepStart(int intFrequency, int intDuration)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    Console.Beep(intFrequency, intDuration);
                }
                catch (Exception)
                {
                    // 경고음 장치가 없는 PC
                }
            });
        }
    }
}
