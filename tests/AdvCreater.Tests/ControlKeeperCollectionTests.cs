/*
 * Tests ControlKeeperCollection by building a small ad panel, capturing it into keepers, and
 * checking what comes back from a saved file, from a local HTTP server, from rebuilding into
 * another panel and from clicking a rebuilt control. Each test builds its own ad through MakeAd,
 * so no control is shared between tests. The tests change process-wide state (PATH, XDG_OPEN_LOG)
 * and bind a local port, which is why parallel test runs are turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdvCreater.Tests
{
    /// <summary>
    /// Each test follows one path: capture a Panel with GetControlsCollectionFromContainer, then
    /// save and load, or rebuild with SetControlsCollectionToContainer.
    /// </summary>
    public class ControlKeeperCollectionTests
    {
        /// <summary>
        /// Lays out a small ad: a Label, a PictureBox and a Button in a Panel.
        /// </summary>
        private static Panel MakeAd()
        {
            // The 300x200 size and LightYellow back colour are the values AssertContainerKept and
            // the rebuild test look for.
            Panel ad = new Panel();
            ad.Size = new Size(300, 200);
            ad.BackColor = Color.LightYellow;

            Label title = new Label();
            title.Name = "title";
            title.Text = "Sale";
            title.Location = new Point(10, 10);
            title.Size = new Size(120, 30);
            title.Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold);
            ad.Controls.Add(title);

            PictureBox logo = new PictureBox();
            logo.Name = "logo";
            logo.Location = new Point(10, 50);
            logo.Size = new Size(64, 64);
            logo.ImageLocation = "logo.png";
            ad.Controls.Add(logo);

            Button more = new Button();
            more.Name = "more";
            more.Text = "More";
            more.Location = new Point(10, 130);
            more.Size = new Size(90, 30);
            more.ForeColor = Color.DarkBlue;
            ad.Controls.Add(more);

            return ad;
        }

        /// <summary>
        /// Captures a container without click links.
        /// </summary>
        private static ControlKeeperCollection Capture(Control Container)
        {
            // An empty link dictionary gives every keeper a null ClickURL unless AddClickLink sets
            // one later.
            ControlKeeperCollection collection = new ControlKeeperCollection();
            collection.GetControlsCollectionFromContainer(Container, new Dictionary<string, string>());
            return collection;
        }

        /// <summary>
        /// Checks that the ad's size and back colour are kept.
        /// </summary>
        private static void AssertContainerKept(ControlKeeperCollection Collection)
        {
            Assert.Equal(300, Collection._controlContainerWidth);
            Assert.Equal(200, Collection._controlContainerHeight);
            // Colours are compared through ToArgb because Color equality also compares the
            // known-colour name, and LightYellow would not equal a colour rebuilt by FromArgb even
            // with the same channels.
            Assert.Equal(Color.LightYellow.ToArgb(), Color.FromArgb(Collection._backgroundColor.Alpha,
                Collection._backgroundColor.Red, Collection._backgroundColor.Green, Collection._backgroundColor.Blue).ToArgb());
        }

        [Fact]
        public void CaptureKeepsLabelsPictureBoxesAndButtonsWithTheirClickLinks()
        {
            Panel ad = MakeAd();
            // The added TextBox must be skipped: the assertion below expects only the three keeper
            // types, in the panel's order.
            ad.Controls.Add(new TextBox());
            Dictionary<string, string> clickLinks = new Dictionary<string, string>();
            clickLinks.Add("more", "https://example.com/sale");

            ControlKeeperCollection collection = new ControlKeeperCollection();
            collection.GetControlsCollectionFromContainer(ad, clickLinks);

            Assert.Equal(new[] { typeof(LabelKeeperClass), typeof(PictureBoxKeeperClass), typeof(ButtonKeeperClass) },
                collection.ControlCollection.ConvertAll(keeper => keeper.GetType()));
            AssertContainerKept(collection);
            // Links are matched by control name: "more" is the third control, so index 2 gets the
            // link and the title at index 0 gets none.
            Assert.Equal("https://example.com/sale", collection.ControlCollection[2].ClickURL);
            Assert.Null(collection.ControlCollection[0].ClickURL);
        }

        [Fact]
        public void LoadFromFileKeepsTheKeepersAndGivesNullForMissingOrMalformedFiles()
        {
            Panel ad = MakeAd();
            // A Gold back colour on the title and an image on the button make the save and load
            // run with these values set; only the colour is checked afterwards.
            ad.Controls[0].BackColor = Color.Gold;
            ((Button)ad.Controls[2]).Image = new Bitmap(4, 4);
            string path = Path.GetTempFileName();
            try
            {
                Capture(ad).SerializeCollection(path);
                ControlKeeperCollection loaded = ControlKeeperCollection.DeserializeFromLocalFile(path);

                Assert.NotNull(loaded);
                AssertContainerKept(loaded);
                Assert.Equal(new[] { typeof(LabelKeeperClass), typeof(PictureBoxKeeperClass), typeof(ButtonKeeperClass) },
                    loaded.ControlCollection.ConvertAll(keeper => keeper.GetType()));
                Assert.Equal(new[] { "title", "logo", "more" }, loaded.ControlCollection.ConvertAll(keeper => keeper.Name));
                LabelKeeperClass title = (LabelKeeperClass)loaded.ControlCollection[0];
                ButtonKeeperClass more = (ButtonKeeperClass)loaded.ControlCollection[2];
                Assert.Equal("Sale", title.Text);
                Assert.Equal("More", more.Text);
                Assert.Equal(new Point(10, 10), title.Location);
                Assert.Equal(new Point(10, 50), ((PictureBoxKeeperClass)loaded.ControlCollection[1]).Location);
                Assert.Equal(new Point(10, 130), more.Location);
                Assert.Equal(Color.DarkBlue.ToArgb(), more.ForeColor.ToArgb());
                Assert.Equal(Color.Gold.ToArgb(), title.BackColor.ToArgb());

                // A missing file and a truncated XML document must both give null rather than
                // throw.
                Assert.Null(ControlKeeperCollection.DeserializeFromLocalFile(path + ".missing"));
                // Overwrites the good file with XML whose elements are never closed.
                File.WriteAllText(path, "<ControlKeeperCollection><ControlCollection>");
                Assert.Null(ControlKeeperCollection.DeserializeFromLocalFile(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void LoadFromUrlReadsAServedCollectionAndGivesNullFor404()
        {
            string path = Path.GetTempFileName();
            Capture(MakeAd()).SerializeCollection(path);
            byte[] saved = File.ReadAllBytes(path);
            File.Delete(path);

            // Binding to port 0 lets the system pick a free port; the probe is stopped at once so
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            HttpListener listener = new HttpListener();
            string root = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(root);
            listener.Start();
            Task server = Task.Run(() =>
            {
                // The server answers exactly two requests, matching the two DeserializeFromURL
                // calls below. If a call sent no request, GetContext would wait until the listener
                // is closed.
                for (int request = 0; request < 2; request++)
                {
                    HttpListenerContext context = listener.GetContext();
                    if (context.Request.Url.AbsolutePath == "/ad.xml")
                    {
                        context.Response.OutputStream.Write(saved, 0, saved.Length);
                    }
                    else
                    {
                        // Any path other than /ad.xml gets 404, which DeserializeFromURL must turn
                        // into null.
                        context.Response.StatusCode = 404;
                    }
                    // Closing the response ends it, so the client's read finishes.
                    context.Response.Close();
                }
            });
            try
            {
                ControlKeeperCollection loaded = ControlKeeperCollection.DeserializeFromURL(root + "ad.xml");

                Assert.NotNull(loaded);
                Assert.Equal(300, loaded._controlContainerWidth);
                Assert.Equal(new[] { "title", "logo", "more" }, loaded.ControlCollection.ConvertAll(keeper => keeper.Name));
                Assert.Null(ControlKeeperCollection.DeserializeFromURL(root + "missing.xml"));
            }
            finally
            {
                // Closing the listener also ends a GetContext still waiting in the server task.
                listener.Close();
            }
        }

        [Fact]
        public void RebuildReplacesTheContainersControlsWithTheKeptOnes()
        {
            Panel ad = MakeAd();
            Panel target = new Panel();
            target.Controls.Add(new TextBox());

            // The target starts with a TextBox; the count of 3 below shows rebuilding clears
            // existing controls before adding the kept ones.
            Capture(ad).SetControlsCollectionToContainer(target);

            Assert.Equal(new Size(300, 200), target.Size);
            Assert.Equal(Color.LightYellow.ToArgb(), target.BackColor.ToArgb());
            Assert.Equal(3, target.Controls.Count);
            Assert.IsType<Label>(target.Controls[0]);
            Assert.IsType<PictureBox>(target.Controls[1]);
            Assert.IsType<Button>(target.Controls[2]);
            for (int index = 0; index < 3; index++)
            {
                Control kept = ad.Controls[index];
                Control rebuilt = target.Controls[index];
                Assert.Equal(kept.Name, rebuilt.Name);
                Assert.Equal(kept.Text, rebuilt.Text);
                Assert.Equal(kept.Location, rebuilt.Location);
                Assert.Equal(kept.Size, rebuilt.Size);
                // Font is compared as well, so the 14pt bold title font must survive the capture
                // and rebuild.
                Assert.Equal(kept.Font, rebuilt.Font);
            }
            Assert.Equal("logo.png", ((PictureBox)target.Controls[1]).ImageLocation);
        }

        [Fact]
        public void ClickingARebuiltControlOpensItsHttpLinkOnly()
        {
            ControlKeeperCollection collection = Capture(MakeAd());
            Assert.True(collection.AddClickLink("more", "https://example.com/sale"));
            // The title gets an ftp link; the test later checks that clicking the title opens
            // nothing.
            Assert.True(collection.AddClickLink("title", "ftp://example.com/sale"));
            // AddClickLink returns false when no keeper has the given name.
            Assert.False(collection.AddClickLink("absent", "https://example.com/sale"));
            Panel target = new Panel();
            collection.SetControlsCollectionToContainer(target);
            // A control with a link is shown with the hand cursor.
            Assert.Equal(Cursors.Hand, target.Controls[2].Cursor);

            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output directory until a parent holding a "stubs" folder is
            // found; with no such folder the walk would end on a null path.
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
            {
                stubs = Path.GetDirectoryName(stubs.TrimEnd(Path.DirectorySeparatorChar));
            }
            string log = Path.GetTempFileName();
            string oldPath = Environment.GetEnvironmentVariable("PATH");
            // Putting the "stubs" folder first on PATH means programs found there are run before
            // system ones when a link is opened.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "stubs") + Path.PathSeparator + oldPath);
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            try
            {
                // OnClick is protected, so reflection is used to raise Click without showing a
                // window.
                MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                onClick.Invoke(target.Controls[0], new object[] { EventArgs.Empty });
                onClick.Invoke(target.Controls[2], new object[] { EventArgs.Empty });
                // Waits up to 100 times 100 ms (about ten seconds) for the log to fill, since the
                // link is opened in a separate process.
                for (int wait = 0; wait < 100 && new FileInfo(log).Length == 0; wait++)
                {
                    Thread.Sleep(100);
                }

                // Exactly one line is expected: the https link of the button, not the ftp link of
                // the title.
                Assert.Equal(new[] { "https://example.com/sale" }, File.ReadAllLines(log));
            }
            finally
            {
                // PATH and XDG_OPEN_LOG are restored even when an assertion fails, so later tests
                // in the process are not affected.
                Environment.SetEnvironmentVariable("PATH", oldPath);
                Environment.SetEnvironmentVariable("XDG_OPEN_LOG", null);
                File.Delete(log);
            }
        }
    }
}
