/*
 * Tests sending a scale's layout and keys from the key-layout window, both over TCP to a listener
 * on the loopback address and into a TMS file. OpenFaceWithKeys gives scale 1 two keys, PLU 1001
 * and function -63, and both routes must produce the three CSV lines in Expected.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DORDANOR.Properties;
using Xunit;

namespace DORDANOR.Tests
{
    public class TransferTests
    {
        /// <summary>
        /// The FaceList line holds scale ID, layout and page; each Face line holds scale ID, key,
        /// page and PLU, the same order as Ui.AddFace.
        /// </summary>
        static readonly string[] Expected = { "FaceList,1,LAYOUT,A", "Face,1,0,1,1001", "Face,1,1,1,-63" };

        static FaceForm OpenFaceWithKeys()
        {
            Ui.NewProgram();
            Ui.AddPLU(1001, "Apple");
            Ui.AddFace("1", 0, 1, 1001);
            Ui.AddFace("1", 1, 1, -63);
            return Ui.Open<FaceForm>("faceMenuItem_Click");
        }

        /// <summary>Runs the scale stand-in for one transfer on a free port of this machine.</summary>
        static Thread StartScale(string file)
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint and
            // written to ScalePort before the program connects.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Settings.Default.ScalePort = ((IPEndPoint)listener.LocalEndpoint).Port;
            // AcceptTcpClient blocks this thread until the program connects, and the listener is
            // stopped after that one connection is served.
            Thread scale = new Thread(() => { ScaleStub.Program.Serve(listener.AcceptTcpClient(), file); listener.Stop(); });
            scale.Start();
            return scale;
        }

        [Fact]
        public void EthernetSendsTheLayoutAndKeysOfTheScaleToTheScale()
        {
            FaceForm face = OpenFaceWithKeys();
            string received = Path.Combine(Ui.Dir, "scale.txt");
            Thread scale = StartScale(received);

            // The Ethernet button closes the layout window and opens the network window docked
            // inside the main window, with both items checked.
            Ui.Click(face, "P0_Ethernet_button_Click");
            NetForm net = Program.mf.m_netForm;
            Assert.True(net.mf_Docked);
            Assert.Same(Program.mf, net.MdiParent);
            Assert.True(face.IsDisposed);
            Assert.Equal(2, Ui.Get<CheckedListBox>(net, "itemsCheckedListBox").CheckedItems.Count);

            Ui.Click(net, "sendButton_Click");

            // Join waits up to 5 seconds for the served transfer before the reply and the received
            // file are checked.
            scale.Join(5000);
            Assert.Equal("OK 3", Ui.Get<TextBox>(net, "answerTextBox").Text);
            Assert.Equal(Expected, File.ReadAllLines(received));
        }

        [Fact]
        public void SendingToAStoppedScaleShowsTheErrorAndAClosedWindowIsMadeAnew()
        {
            FaceForm face = OpenFaceWithKeys();
            // Starting and then stopping a listener gives a port with nothing listening, so the
            // send must fail.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            Settings.Default.ScalePort = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();

            Ui.Click(face, "P0_Ethernet_button_Click");
            NetForm net = Program.mf.m_netForm;
            Ui.Click(net, "sendButton_Click");

            Assert.Contains("Error", Ui.Get<TextBox>(net, "answerTextBox").Text);
            net.Close();
            // Asking for the network window again after closing it must build a new one, and the
            // all-false flags leave no item checked.
            Program.mf.PopMdiChild_Ethernet_Hold(new bool[18]);
            Assert.NotSame(net, Program.mf.m_netForm);
            Assert.Equal(0, Ui.Get<CheckedListBox>(Program.mf.m_netForm, "itemsCheckedListBox").CheckedItems.Count);
        }

        [Fact]
        public void TmsFileHoldsTheSameText()
        {
            FaceForm face = OpenFaceWithKeys();
            string path = Path.Combine(Ui.Dir, "TMS1.csv");

            // The file dialog gets the path, then a message containing "succeeded" is answered
            // with OK.
            Ui.Answer(() => Ui.Click(face, "P0_TMSFile_button_Click"), Ui.File(path), Ui.Reply(DialogResult.OK, "succeeded"));

            Assert.Equal(Expected, File.ReadAllLines(path));
        }
    }
}
