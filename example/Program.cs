using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AdvCreater;

namespace AdvExample
{
    /// <summary>
    /// Example caller of AdvCreater: saves a small ad to a file, or shows a saved one.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs "save FILE [PICTURE]" or "show FILE-OR-URL".
        /// </summary>
        /// <param name="Args">Command and its arguments.</param>
        /// <returns>Exit code.</returns>
        [STAThread]
        public static int Main(string[] Args)
        {
            if (Args.Length >= 2 && Args[0] == "save")
            {
                // A third argument is the picture location; anything past it is ignored.
                return Save(Args[1], Args.Length > 2 ? Args[2] : null);
            }
            // "show" takes exactly one argument; any other count falls through to the usage
            // message.
            if (Args.Length == 2 && Args[0] == "show")
            {
                return Show(Args[1]);
            }

            Console.Error.WriteLine("Usage: AdvExample.exe save FILE [PICTURE] | show FILE-OR-URL");
            // Exit codes: 0 success, 1 load failure, 2 bad arguments.
            return 2;
        }

        /// <summary>
        /// Lays out a small ad in a panel and saves it.
        /// </summary>
        /// <param name="FilePath">File to save to.</param>
        /// <param name="Picture">Picture location, or null.</param>
        /// <returns>Exit code.</returns>
        private static int Save(string FilePath, string Picture)
        {
            Panel ad = new Panel();
            ad.Size = new Size(320, 170);
            ad.BackColor = Color.LightYellow;

            Label title = new Label();
            title.Name = "title";
            title.Text = "Winter sale: half price";
            title.Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold);
            title.ForeColor = Color.DarkRed;
            title.Location = new Point(10, 10);
            title.Size = new Size(300, 30);
            ad.Controls.Add(title);

            PictureBox picture = new PictureBox();
            picture.Name = "picture";
            picture.Location = new Point(10, 50);
            picture.Size = new Size(100, 100);
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            // A null Picture leaves the box empty, and it is saved that way.
            picture.ImageLocation = Picture;
            ad.Controls.Add(picture);

            Button more = new Button();
            more.Name = "more";
            more.Text = "More";
            more.Location = new Point(200, 120);
            more.Size = new Size(100, 30);
            ad.Controls.Add(more);

            Dictionary<string, string> clickLinks = new Dictionary<string, string>();
            // The key must match a control's Name, here the Button named "more". A key with no
            // matching control gets no link.
            clickLinks.Add("more", "https://example.com/");

            ControlKeeperCollection collection = new ControlKeeperCollection();
            collection.GetControlsCollectionFromContainer(ad, clickLinks);
            collection.SerializeCollection(FilePath);
            Console.WriteLine("Saved {0} controls to {1}", collection.ControlCollection.Count, FilePath);
            return 0;
        }

        /// <summary>
        /// Loads an ad and shows it in a form.
        /// </summary>
        /// <param name="FileOrUrl">File or web address to load from.</param>
        /// <returns>Exit code.</returns>
        private static int Show(string FileOrUrl)
        {
            ControlKeeperCollection collection;
            if (FileOrUrl.StartsWith("http://") || FileOrUrl.StartsWith("https://"))
            {
                collection = ControlKeeperCollection.DeserializeFromURL(FileOrUrl);
            }
            else
            {
                collection = ControlKeeperCollection.DeserializeFromLocalFile(FileOrUrl);
            }
            // Both loaders give null for a missing, malformed or unreachable source instead of
            // throwing.
            if (collection == null)
            {
                Console.Error.WriteLine("Cannot load " + FileOrUrl);
                return 1;
            }

            Panel ad = new Panel();
            collection.SetControlsCollectionToContainer(ad);
            Form form = new Form();
            form.Text = "AdvExample";
            // This must follow SetControlsCollectionToContainer, which gives the panel its saved
            // size. Before that call the panel still has its default size.
            form.ClientSize = ad.Size;
            form.Controls.Add(ad);
            Application.Run(form);
            return 0;
        }
    }
}
