/*
 * Tests frm_MainForm the way Program drives it, calling ShowInform and then finding the resulting
 * windows in Application.OpenForms instead of reading private fields. Each test starts from a
 * freshly shown main window and ends by disposing every open form, so popups and chat windows do
 * not carry over into the next test. Notices are checked through their link labels by position in
 * Controls. A link click is raised through reflection, and the timeout test pumps the message loop
 * until the popup disposes itself.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace GalviVik
{
    /// <summary>
    /// The notices and chats, through frm_MainForm as Program uses it.
    /// </summary>
    [TestFixture]
    public class frm_MainFormTest
    {
        private frm_MainForm mainForm;

        [SetUp]
        public void SetUp()
        {
            mainForm = new frm_MainForm();
            mainForm.Show();
        }

        [TearDown]
        public void TearDown()
        {
            // Runs backwards because disposing a form removes it from OpenForms, which would shift
            // the indices of a forward loop.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Application.OpenForms[i].Dispose();
            }
        }

        /// <summary>
        /// Returns the first open form of type T whose Text matches, or any form of type T when
        /// text is null, and null if none is found.
        /// </summary>
        private static T OpenForm<T>(string text) where T : Form
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is T && (text == null || form.Text == text))
                {
                    return (T)form;
                }
            }
            return null;
        }

        private frm_Inform Inform(int popUpState, string userName)
        {
            mainForm.ShowInform(popUpState, userName);
            // A null text finds the notice by type alone, which works because ShowInform reuses
            // the one notice while it is still up.
            return OpenForm<frm_Inform>(null);
        }

        [Test]
        public void NoticeTextAndLinkFollowState()
        {
            LinkLabel signedIn = (LinkLabel)Inform(1, "An").Controls[0];
            Assert.AreEqual("An đăng nhập", signedIn.Text);
            Assert.IsTrue(signedIn.Enabled);
            signedIn.FindForm().Dispose();

            LinkLabel signedOut = (LinkLabel)Inform(0, "Binh").Controls[0];
            Assert.AreEqual("Binh đăng xuất", signedOut.Text);
            Assert.IsFalse(signedOut.Enabled);
            signedOut.FindForm().Dispose();

            // State 2 is neither 1 nor 0, so the label is expected to keep its designer text.
            Assert.AreEqual("linkLabel1", Inform(2, "Chi").Controls[0].Text);
        }

        [Test]
        public void FurtherNoticeGoesIntoOpenPopup()
        {
            frm_Inform inform = Inform(1, "An");
            Assert.AreSame(inform, Inform(0, "Nguyen Van Binh"));
            Assert.AreSame(inform, Inform(1, "Chi"));

            Assert.AreEqual(3, inform.Controls.Count);
            Assert.AreEqual("Nguyen Van Binh đăng xuất", inform.Controls[1].Text);
            Assert.IsFalse(inform.Controls[1].Enabled);
            Assert.AreEqual("Chi đăng nhập", inform.Controls[2].Text);
            Assert.AreEqual("Nguyen Van Binh đăng xuất".Length, inform.LongestTextLength);
            // Each added notice stands below the one before it, inside the popup, which stays on screen.
            Assert.AreEqual(inform.Controls[0].Bottom, inform.Controls[1].Top);
            Assert.AreEqual(inform.Controls[1].Bottom, inform.Controls[2].Top);
            Assert.AreEqual(inform.Controls[2].Bottom, inform.ClientSize.Height);
            Assert.AreEqual(Screen.PrimaryScreen.WorkingArea.Bottom, inform.Bottom);
        }

        [Test]
        public void ClickOpensChatOnceAndReusesIt()
        {
            LinkLabel link = (LinkLabel)Inform(1, "An").Controls[0];
            // OnLinkClicked is not public, so reflection raises the click as a real one would,
            // without a mouse.
            MethodInfo onLinkClicked = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic);
            onLinkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            Form chatForm = OpenForm<Form>("An");
            Assert.IsNotNull(chatForm);
            Assert.IsTrue(chatForm.Visible);

            // Counting the open forms before the second click shows that no new chat window
            // appears and the one stored for "An" is reused.
            int count = Application.OpenForms.Count;
            onLinkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            Assert.AreEqual(count, Application.OpenForms.Count);
            Assert.AreSame(chatForm, OpenForm<Form>("An"));
        }

        [Test]
        public void NoticeClosesItselfAfter30Seconds()
        {
            frm_Inform inform = Inform(1, "An");
            DateTime start = DateTime.Now;
            // DoEvents lets the popup's pending messages run, and the 35-second cap ends the loop
            // if the popup never closes.
            while (!inform.IsDisposed && DateTime.Now - start < TimeSpan.FromSeconds(35))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.IsTrue(inform.IsDisposed);
            // A floor of 29 seconds leaves some slack below the 30 seconds in the test's name.
            Assert.Greater(DateTime.Now - start, TimeSpan.FromSeconds(29));
            // Closing the notice must leave the main window open.
            Assert.IsFalse(mainForm.IsDisposed);
        }
    }
}
