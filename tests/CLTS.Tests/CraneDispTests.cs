using System.Drawing;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CLTS.Tests
{
    /// <summary>Top view on a 1000 x 200 panel of a 100000 x 20000 bay: 100 units a pixel.</summary>
    public class CraneDispTests
    {
        // Centres of the visible markers, with the text of each.
        static string[] Shown(Panel p)
        {
            return p.Controls.Cast<Control>().Where(c => c.Visible)
                .Select(c => (c.Left + c.Width / 2) + "," + (c.Top + c.Height / 2) + c.Text).OrderBy(s => s).ToArray();
        }

        static void OnPanel(System.Action<Panel> a)
        {
            using (var f = new Form { ClientSize = new Size(1000, 200) })
            {
                var p = new Panel { Size = new Size(1000, 200) };
                f.Controls.Add(p);
                f.Show();
                a(p);
            }
        }

        [Fact]
        public void Targets_AtScaledPositions_OneKindAtATime_WaitHidesAll()
        {
            Common.intMaxDX = 100000; Common.intMaxDY = 20000;
            OnPanel(p =>
            {
                var t = new LocationDisp(p, null);
                t.CreateControl();
                t.PickDisp(50000, 10000, true, 3);
                t.PickDisp2(50000, 15000, true, 3);
                Assert.Equal(new[] { "500,1003", "500,1503" }, Shown(p));
                t.PickDisp(50000, 10000, false, 3);      // blink off
                Assert.Equal(new[] { "500,1503" }, Shown(p));
                t.PutDisp(25000, 5000, true);            // set-down replaces the pick-up targets
                Assert.Equal(new[] { "250,50" }, Shown(p));
                t.WaitDisp();
                Assert.Empty(Shown(p));
            });
        }

        [Fact]
        public void Crane_GirderAtXTrolleysAtY_AndNoSettingsDoesNotThrow()
        {
            OnPanel(p =>
            {
                var cr = new CraneDisp(p, null);
                Common.intMaxDX = 0; Common.intMaxDY = 0; Common.m_bApproach = false;     // before the settings arrive
                cr.CraneMove(30000, 4000, false);
                Common.intMaxDX = 100000; Common.intMaxDY = 20000;
                cr.CraneMove2(20000, 4000, 16000, false);
                Assert.Equal(new[] { "200,100", "200,160", "200,40" }, Shown(p));
                Common.m_bApproach = true; Common.intDX = 40000;
                cr.CraneMove2(5000, 10000, 16000, false);     // approaching: the gap to target as x
                Common.m_bApproach = false;
                Assert.Equal(new[] { "400,100", "400,100", "400,160" }, Shown(p));
            });
        }
    }

    /// <summary>The picture on the screen: WorkBeep blinks a pick-up order's target while the crane is within tolerance.</summary>
    [Collection("screen")]
    public class CranePictureTests
    {
        readonly ScreenFixture fx;
        public CranePictureTests(ScreenFixture fx) { this.fx = fx; }

        [Fact]
        public void PickTarget_BlinksWithinTolerance_SteadyOutside()
        {
            string line = TelegramTests.Sample("pickup.txt")[0];
            Common.strJobState = "wait";
            EventTrans.OnTransTcpHmi(new TransEventArgs { TransMsg = line, TransByte = Encoding.Default.GetBytes(line) });
            var jisi = fx.Screen.jisi;
            var mark = TestUtil.Get<Label[]>(TestUtil.Get<LocationDisp>(fx.Screen, "targetCr"), "lblMark")[0];
            Func<int, bool> beep = x => fx.Ui(() =>
            {
                Common.strTongMode = "M"; Common.intDX = x; Common.intDY = jisi.intUP_CSW_ALW1;
                fx.Screen.WorkBeep();
                return mark.Visible;
            });
            Assert.Equal(new[] { true, true }, new[] { beep(20000), beep(20000) });
            Assert.NotEqual(beep(jisi.intUP_CVRING_ALW), beep(jisi.intUP_CVRING_ALW));
            Assert.Equal("1", fx.Ui(() => mark.Text));
        }
    }
}
