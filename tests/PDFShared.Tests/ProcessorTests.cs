/*
 * Drives each task type end to end, the way the service runs it. Every test builds one profile
 * watching its own input folder, switches on one task through Task and writes a generated PDF into
 * input. Run saves the profile list to AppData, resets ProcessFailureManager and hands the file to
 * a Processor. The test then inspects the files or the single processed item. MakePdf, also used
 * by the other test classes, writes the test PDFs by hand, and ReceiveOneMessage answers as an
 * SMTP server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PDFShared.Classes;
using PDFShared.Classes._Data;
using PDFShared.Classes._Options;
using PDFShared.Classes._Service;
using Xunit;

namespace PDFShared.Tests
{
    /// <summary>
    /// One task type per test, run as the service joins it: Profiles.json in AppData, then
    /// ProcessData and Processor for a PDF dropped into the watched folder.
    /// </summary>
    public class ProcessorTests
    {
        /// <summary>
        /// One root per test run; the static constructor puts the AppData folder under it.
        /// </summary>
        static readonly string Root = Path.Combine(Path.GetTempPath(), "pdfshared-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Set unconditionally and before any instance exists, so the Profiles.json and options
        /// written during runs land under Root.
        /// </summary>
        static ProcessorTests()
        {
            // Mono's ApplicationData is $XDG_CONFIG_HOME.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
        }

        /// <summary>
        /// Input and output get separate random parents, so output never sits in the watched folder
        /// and each test sees only its own results.
        /// </summary>
        readonly string input = Directory.CreateDirectory(Path.Combine(Root, Guid.NewGuid().ToString("N"), "in")).FullName;
        readonly string output = Directory.CreateDirectory(Path.Combine(Root, Guid.NewGuid().ToString("N"), "out")).FullName;
        readonly Profile profile = new Profile() { Version = Profile.cCurrentVersion };

        public ProcessorTests()
        {
            profile.General.Id = 1;
            profile.General.Name = "Test";
            profile.General.Active = true;
            profile.General.CreationTime = DateTime.Now.AddDays(-1);
            // The only watched folder; RunOnPdf writes its PDFs here.
            profile.MonitoredFolders.Paths = new List<string>() { input };
        }

        /// <summary>
        /// Activates the task and returns the same instance, so a test can set more on it. For
        /// tasks with storage, results go to output under the given file name (empty by default),
        /// and an existing name gets a number added.
        /// </summary>
        T Task<T>(T task, string fileName = "") where T : TaskSettings
        {
            task.Active = true;
            if (task is IStorageManager storage)
            {
                storage.StorageManager.FixedPath = output;
                storage.StorageManager.Filename = fileName;
                storage.StorageManager.ExistsOption = StorageManager.FileExistsOption.AddNumbering;
            }
            return task;
        }

        ProcessedItem Run(string pdf)
        {
            // Saved before each run so processing sees the profile with the tasks this test set,
            // as the service would.
            new Profiles() { List = { profile } }.Save();
            // Clears failures that earlier tests may have recorded in the shared instance.
            ProcessFailureManager.Instance.Reset();
            var processData = new ProcessData(ProcessedItem.ItemProcessType.Regular, ProcessData.ProcessScopes.FilesWithinDirectories, null, new List<SimpleFileInfo>(), string.Empty);
            new Processor(processData).ProcessFile(pdf);
            // Single throws unless exactly one item was recorded, so a run that skips the file
            // fails here.
            return processData.GetCurrentProcessedItemsAsList().Single();
        }

        ProcessedItem RunOnPdf(params string[] pages) => Run(MakePdf(Path.Combine(input, "doc.pdf"), pages));

        string[] Output() => Directory.GetFiles(output);

        [Fact]
        public void Rename()
        {
            // Emptying FixedPath after Task keeps the renamed file in the input folder, where the
            // test looks for it.
            Task(profile.Tasks.Rename1, "renamed").StorageManager.FixedPath = string.Empty;
            Assert.Equal(TaskData.TaskProcessStatus.Success, RunOnPdf("Invoice").GetProcessStatus());
            Assert.True(File.Exists(Path.Combine(input, "renamed.pdf")));
        }

        [Fact]
        public void Move()
        {
            Task(profile.Tasks.Move1);
            RunOnPdf("Invoice");
            Assert.False(File.Exists(Path.Combine(input, "doc.pdf")));
            Assert.True(File.Exists(Path.Combine(output, "doc.pdf")));
        }

        [Fact]
        public void Copy()
        {
            Task(profile.Tasks.Copy1);
            RunOnPdf("Invoice");
            Assert.True(File.Exists(Path.Combine(input, "doc.pdf")));
            Assert.True(File.Exists(Path.Combine(output, "doc.pdf")));
        }

        [Fact]
        public void SaveAttachments()
        {
            Task(profile.Tasks.SaveAttachments1);
            // MakePdf names the embedded file note.txt, so that is the name expected in output.
            Run(MakePdf(Path.Combine(input, "doc.pdf"), new[] { "Invoice" }, attachment: "attached text"));
            Assert.Equal("attached text", File.ReadAllText(Path.Combine(output, "note.txt")));
        }

        [Fact]
        public void SaveExtractAsCsv()
        {
            Task(profile.Tasks.SaveExtract1).ExtractManager.FileFormat = ExtractManager.FileFormats.CSV;
            RunOnPdf("Invoice");
            // Output must hold exactly one file, with the csv extension.
            Assert.EndsWith(".csv", Output().Single());
        }

        [Fact]
        public void Print()
        {
            // The CUPS queue PDF of .ci/run (cups-pdf) writes each job as a PDF into ~/PDF.
            string printed = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF")).FullName;
            // Counted before the run, since the folder may already hold earlier jobs.
            int before = Directory.GetFiles(printed).Length;
            Task(profile.Tasks.Print1).PrintSettings.PrinterName = "PDF";
            Assert.Equal(TaskData.TaskProcessStatus.Success, RunOnPdf("Invoice").DataListPrint.Single().ProcessStatus);
            // Polls every 100 ms, up to 300 times (30 s), until the queue has written a new file.
            for (int i = 0; i < 300 && Directory.GetFiles(printed).Length == before; i++) Thread.Sleep(100);
            Assert.True(Directory.GetFiles(printed).Length > before);
        }

        [Fact]
        public void Merge()
        {
            // A second one-page PDF in the same folder, for merging from the parent folder.
            MakePdf(Path.Combine(input, "other.pdf"), "Other");
            MergeSettings settings = Task(profile.Tasks.Merge1).MergeSettings;
            settings.Items.Add(profile.General.SecondaryId.ToString());
            settings.AddAllPDFsFromParentFolder = true;
            RunOnPdf("Invoice");
            // One output file with two pages: doc.pdf and other.pdf contribute one page each.
            Assert.Equal(2, PageCount(Output().Single()));
        }

        [Theory]
        [InlineData(SplittingSettings.SplittingTypes.NumberOfPages)]
        [InlineData(SplittingSettings.SplittingTypes.FileSize)]
        [InlineData(SplittingSettings.SplittingTypes.Bookmarks)]
        [InlineData(SplittingSettings.SplittingTypes.Keywords)]
        [InlineData(SplittingSettings.SplittingTypes.SeparatorPageWithText)]
        [InlineData(SplittingSettings.SplittingTypes.BlankPages)]
        [InlineData(SplittingSettings.SplittingTypes.Barcode)]
        [InlineData(SplittingSettings.SplittingTypes.PlaceholderValue)]
        public void Split(SplittingSettings.SplittingTypes splittingType)
        {
            // Rule id 1 finds the keyword Start; PlaceholderValue splitting refers to it through
            // RuleInfo.ID.
            var rule = new DataExtractionRule();
            rule.General.Id = 1;
            rule.General.Name = "Part";
            rule.DataDetermination.DeterminationType = DataDetermination.DeterminationTypes.Keyword;
            rule.DataDetermination.Keyword = "Start";
            profile.ExtractionRules.Items.Add(rule);
            SplittingSettings settings = Task(profile.Tasks.Split1).SplittingSettings;
            settings.PlaceholderSettings.RuleInfo.ID = 1;
            settings.SplittingType = splittingType;
            // Every setting is filled whatever the type, and each case uses only its own: two
            // pages per part, a limit of 0.0001 MB, Start as keyword, and Separator as separator
            // text.
            settings.NumberOfPages = 2;
            settings.FileSizeInMB = 0.0001f;
            settings.FromPagesContaining = "Start";
            settings.SeparatorPageWithTextSettings.PageContains = "Separator";
            // Six pages: Start on pages 1 and 4, Separator on page 3, an empty page 5 for
            // blank-page splitting, and a bookmark and QR code on pages 1 and 4.
            Run(MakePdf(Path.Combine(input, "doc.pdf"), new[] { "Start one", "two", "Separator", "Start three", "", "four" },
                bookmarks: new[] { "A", null, null, "B", null, null }, qrCodes: new[] { "A", null, null, "B", null, null }));
            // Only checks that some split happened, giving at least two files.
            Assert.True(Output().Length >= 2);
        }

        [Fact]
        public void OCR()
        {
            OCRSettings settings = Task(profile.Tasks.OCR1).OCRSettings;
            settings.PrimaryLanguage = IronOcr.OcrLanguage.GermanBest;
            // Process makes the file go through OCR even though it already has text.
            settings.HandlingOfFilesWithText = OCRSettings.HandlingsOfFilesWithText.Process;
            // The helper's path is turned to forward slashes so it works as a Unix path. The
            // German model from the system Tesseract is then copied there.
            string language = OCRLanguageHelper.GetPathByOcrLanguage(settings.PrimaryLanguage).Replace('\\', '/');
            Directory.CreateDirectory(Path.GetDirectoryName(language));
            File.Copy(Directory.GetFiles("/usr/share/tesseract-ocr", "deu.traineddata", SearchOption.AllDirectories)[0], language, true);
            RunOnPdf("Invoice");
            Assert.Single(Output());
        }

        [Fact]
        public void SendEmailOverSmtp()
        {
            // Port 0 lets the system pick a free port, which is read back below for the settings.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string received = null;
            // The server runs on its own thread so the processing on this thread can talk to it.
            var server = new Thread(() => received = ReceiveOneMessage(listener));
            server.Start();
            SendSettings transmissions = Options.Instance.Transmissions;
            transmissions.AccountType = SendSettings.AccountTypes.SMTP;
            transmissions.Host = "127.0.0.1";
            transmissions.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            transmissions.SMTPEncryption = 0;
            transmissions.SenderEmailAddress = "from@example.com";
            TaskSettingsSendEmail email = Task(profile.Tasks.SendEmail1);
            email.RecipientPlaceholder = "to@example.com";
            // Two addresses separated by a semicolon; the check on cc2 below expects the second to
            // get its own RCPT.
            email.CC = "cc1@example.com; cc2@example.com";
            email.Subject = "Invoice";
            email.Message = "See attachment";

            Assert.Equal(TaskData.TaskProcessStatus.Success, RunOnPdf("Invoice").GetProcessStatus());
            // Waits at most 10 s for the server to finish the message.
            server.Join(10000);
            listener.Stop();
            Assert.Contains("RCPT TO:<to@example.com>", received);
            Assert.Contains("RCPT TO:<cc2@example.com>", received);
            Assert.Contains("doc.pdf", received);
        }

        [Theory]
        [InlineData(SendSettings.AccountTypes.Exchange)]
        [InlineData(SendSettings.AccountTypes.Outlook)]
        public void SendEmailThroughExchangeOrOutlook(SendSettings.AccountTypes accountType)
        {
            string pickup = Directory.CreateDirectory(Path.Combine(Root, Guid.NewGuid().ToString("N"))).FullName;
            // The test expects exactly one .eml file to appear in this folder.
            Environment.SetEnvironmentVariable("PDFSHARED_PICKUP", pickup);
            SendSettings transmissions = Options.Instance.Transmissions;
            transmissions.AccountType = accountType;
            transmissions.Exchange.EmailAddress = "from@example.com";
            TaskSettingsSendEmail email = Task(profile.Tasks.SendEmail1);
            email.RecipientPlaceholder = "to@example.com";
            email.Subject = "Invoice";

            Assert.Equal(TaskData.TaskProcessStatus.Success, RunOnPdf("Invoice").GetProcessStatus());
            string message = File.ReadAllText(Directory.GetFiles(pickup, "*.eml").Single());
            Assert.Contains("to@example.com", message);
            Assert.Contains("doc.pdf", message);
        }

        [Fact]
        public void Delete()
        {
            Task(profile.Tasks.Delete1).DeleteSettings.DeleteType = DeleteSettings.DeleteTypes.DeletePermanently;
            RunOnPdf("Invoice");
            Assert.False(File.Exists(Path.Combine(input, "doc.pdf")));
        }

        [Fact]
        public void ChangeFileProtection()
        {
            FileEncryptionSettings user = Task(profile.Tasks.ChangeFileProtection1).FileProtectionManager.UserPasswordEncryptionSettings;
            user.Encrypt = true;
            // The stored password is the encrypted form made by PasswordManager, not the plain
            // text.
            user.PasswordManager.Password = PasswordManager.GetPasswordEncrypted("secret");
            Assert.Equal(TaskData.TaskProcessStatus.Success, RunOnPdf("Invoice").GetProcessStatus());
            // The task changes doc.pdf in place; an encrypted PDF carries an /Encrypt entry in its
            // trailer.
            Assert.Contains("/Encrypt", File.ReadAllText(Path.Combine(input, "doc.pdf")));
        }

        [Fact]
        public void UseTemplate()
        {
            // The template sits beside output, not in it, so Output() sees only the result.
            string template = Path.Combine(output, "..", "template.txt");
            File.WriteAllText(template, "Name: <FileName>");
            Task(profile.Tasks.UseTemplate1).TemplateManager.TemplateFilePath = template;
            RunOnPdf("Invoice");
            Assert.EndsWith(".txt", Output().Single());
        }

        [Theory]
        [InlineData("\"")]
        [InlineData("")]
        public void ProgramRunsAfterTask(string quote)
        {
            // The marker sits outside output, so the task's own copy and the program's copy are
            // told apart.
            string marker = Path.Combine(output, "..", "marker.pdf");
            ExecutionManager program = Task(profile.Tasks.Copy1).ExecutionManager;
            program.RunProgram = true;
            program.ProgramFullPath = "/bin/cp";
            // Run once with the arguments in double quotes and once without.
            program.ProgramParameter = quote + ExecutionManager.cPlaceholderFullPath + quote + " " + quote + marker + quote;
            RunOnPdf("Invoice");
            // The program may still be running after processing returns; polls every 100 ms for up
            // to 5 s.
            for (int i = 0; i < 50 && !File.Exists(marker); i++) Thread.Sleep(100);
            Assert.True(File.Exists(marker));
        }

        static int PageCount(string pdf)
        {
            using (var document = PDFDataProvider.Instance.GetDocument(pdf, out _))
            {
                return document.Pages.Count;
            }
        }

        /// <summary>
        /// Writes a PDF with one Helvetica text line per page; optionally an embedded file, a
        /// bookmark and a QR code on the pages whose entry is not null.
        /// </summary>
        internal static string MakePdf(string path, params string[] pages) => MakePdf(path, pages, null);

        /// <summary>
        /// Object numbers are list index plus one: 1 catalog, 2 page tree and 3 font, with the
        /// first two filled in last. Add returns the new object's number. Page i gets content
        /// object 4 + 2i and page object 5 + 2i.
        /// </summary>
        internal static string MakePdf(string path, string[] pages, string attachment = null, string[] bookmarks = null, string[] qrCodes = null)
        {
            var objects = new List<string>() { null, null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            int Add(string body) { objects.Add(body); return objects.Count; }
            var pageIds = new List<int>();
            for (int i = 0; i < pages.Length; i++)
            {
                // An empty string gives an empty content stream, a blank page. Text goes into a
                // PDF literal string unescaped, so it must hold no unbalanced parentheses or
                // backslashes.
                string content = pages[i] == "" ? "" : $"BT /F1 24 Tf 72 700 Td ({pages[i]}) Tj ET";
                if (qrCodes?[i] != null)
                {
                    // Width and height 0 let the writer use the code's own size.
                    var matrix = new ZXing.QrCode.QRCodeWriter().encode(qrCodes[i], ZXing.BarcodeFormat.QR_CODE, 0, 0);
                    for (int x = 0; x < matrix.Width; x++)
                        for (int y = 0; y < matrix.Height; y++)
                            if (matrix[x, y]) content += $" {100 + x * 6} {500 - y * 6} 6 6 re";
                    // One fill operator paints all collected rectangles.
                    content += " f";
                }
                int contentId = Add($"<< /Length {content.Length} >>\nstream\n{content}\nendstream");
                // Every page is 612 x 792 points and uses the shared font object 3 as F1.
                pageIds.Add(Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents {contentId} 0 R >>"));
            }
            objects[1] = $"<< /Type /Pages /Kids [{string.Join(" ", pageIds.Select(id => id + " 0 R"))}] /Count {pageIds.Count} >>";
            string catalog = "<< /Type /Catalog /Pages 2 0 R";
            if (attachment != null)
            {
                int file = Add($"<< /Type /EmbeddedFile /Length {attachment.Length} >>\nstream\n{attachment}\nendstream");
                int spec = Add($"<< /Type /Filespec /F (note.txt) /UF (note.txt) /EF << /F {file} 0 R >> >>");
                catalog += $" /Names << /EmbeddedFiles << /Names [(note.txt) {spec} 0 R] >> >>";
            }
            if (bookmarks != null)
            {
                // Placeholder for the outline root, filled once the item numbers are known.
                int outlines = Add(null);
                var items = Enumerable.Range(0, pages.Length).Where(i => bookmarks[i] != null).ToList();
                // The next Add returns Count + 1, so items get consecutive numbers from first,
                // which Prev and Next rely on. With six pages and no attachment there are 15
                // objects, so the outline root is 16 and items 17 and 18 point to page objects 5
                // and 11.
                int first = objects.Count + 1;
                for (int n = 0; n < items.Count; n++)
                {
                    Add($"<< /Title ({bookmarks[items[n]]}) /Parent {outlines} 0 R /Dest [{pageIds[items[n]]} 0 R /Fit]"
                        + (n > 0 ? $" /Prev {first + n - 1} 0 R" : "") + (n < items.Count - 1 ? $" /Next {first + n + 1} 0 R" : "") + " >>");
                }
                // outlines is an object number, so its list index is outlines - 1.
                objects[outlines - 1] = $"<< /Type /Outlines /First {first} 0 R /Last {first + items.Count - 1} 0 R /Count {items.Count} >>";
                catalog += $" /Outlines {outlines} 0 R";
            }
            objects[0] = catalog + " >>";

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                // Byte offset of object i + 1 for the xref table; ASCII keeps it equal to the
                // string length.
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            int xref = pdf.Length;
            // Entry 0 is the head of the free list; each entry line is 20 bytes.
            pdf.Append($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            offsets.ForEach(offset => pdf.Append($"{offset:D10} 00000 n \n"));
            pdf.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
            return path;
        }

        /// <summary>
        /// A minimal SMTP server for one message; returns the whole dialogue it received.
        /// </summary>
        internal static string ReceiveOneMessage(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
            {
                var received = new StringBuilder();
                // The greeting goes first; the client sends nothing until it arrives.
                writer.WriteLine("220 localhost");
                bool inData = false;
                // Reads until QUIT or until the client closes the connection.
                for (string line; (line = reader.ReadLine()) != null;)
                {
                    // Every line, message body included, goes into the returned transcript; this
                    // is how the test finds the RCPT lines and the attachment name.
                    received.AppendLine(line);
                    if (inData)
                    {
                        // A lone dot ends the message body.
                        if (line == ".") { inData = false; writer.WriteLine("250 OK"); }
                    }
                    else if (line.StartsWith("DATA")) { inData = true; writer.WriteLine("354 Go ahead"); }
                    else if (line.StartsWith("QUIT")) { writer.WriteLine("221 Bye"); break; }
                    else writer.WriteLine("250 OK");
                }
                return received.ToString();
            }
        }
    }
}
