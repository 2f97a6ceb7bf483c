// Stand-in for the FDT frame application and the driver (DTM), neither of which can run here.
// It shows MainUserControl in a window, starts it with the frame's Init call and plays the
// driver and the operation view's page from commands read on standard input.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EO.WinForm;
using Interop.UI2TypeLib;
using Jigfdt.Fdt100;
using SyneNo.UI2.MainUI;

namespace FdtFrame
{
    internal static class Program
    {
        private const string InvokeId = "1";
        private const string Usage = "usage: send VIEWID ID CONTENT... | answer ID VALUE | page ID CONTENT... | close";

        [STAThread]
        private static void Main(string[] args)
        {
            string functionId = args.Length > 0 ? args[0] : "2020";
            Form window = new Form();
            window.Text = "FDT frame";
            window.Size = new Size(800, 450);
            Driver driver = new Driver();
            MainUserControl ui = new MainUserControl();
            ui.Dock = DockStyle.Fill;
            window.Controls.Add(ui);

            window.Shown += (sender, e) =>
            {
                string functionCall = "<FDT><FunctionCall functionId=\"" + functionId + "\"/></FDT>";
                Console.WriteLine("Init: " + ((IDtmActiveXControl)ui).Init(InvokeId, functionCall, driver));
                Console.WriteLine(Usage);
                Thread reader = new Thread(() => ReadCommands(window, ui, driver));
                reader.IsBackground = true;
                reader.Start();
            };
            Application.Run(window);
        }

        private static void ReadCommands(Form window, MainUserControl ui, Driver driver)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string command = line;
                window.Invoke((Action)(() => RunCommand(window, ui, driver, command)));
            }
        }

        private static void RunCommand(Form window, MainUserControl ui, Driver driver, string line)
        {
            string command = line.Split(' ')[0];
            int count = command == "send" ? 4 : 3;
            string[] words = line.Split(new[] { ' ' }, count);
            string rest = words.Length == count ? words[count - 1] : string.Empty;

            if (command == "send" && words.Length >= 3)
            {
                driver.Send(words[1], words[2], rest);
            }
            else if (command == "answer" && words.Length >= 2)
            {
                driver.Answers[words[1]] = rest;
            }
            else if (command == "page" && words.Length >= 2)
            {
                WebControl page = FindPage(ui);
                if (page == null)
                {
                    Console.WriteLine("no page is open");
                    return;
                }
                page.WebView.CallScriptFunction("setMessageResponse", words[1], rest);
            }
            else if (line.Trim() == "close")
            {
                bool released = ((IDtmActiveXControl)ui).PrepareToRelease();
                Console.WriteLine("PrepareToRelease: " + released);
                if (released)
                {
                    window.Close();
                }
            }
            else
            {
                Console.WriteLine(Usage);
            }
        }

        private static WebControl FindPage(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                WebControl page = child as WebControl ?? FindPage(child);
                if (page != null)
                {
                    return page;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// The driver (DTM): prints what the UI does at it and answers queries with what was set.
    /// </summary>
    internal class Driver : IDtm, IUI2Messaging, IUI2Support
    {
        private IUI2Messaging _ui;
        private string _invokeId;

        internal Dictionary<string, string> Answers { get; } = new Dictionary<string, string>();

        internal void Send(string viewId, string id, string content)
        {
            if (_ui == null)
            {
                Console.WriteLine("no UI is registered");
                return;
            }
            _ui.HandleMessage(_invokeId, viewId, id, content);
        }

        public void RegisterUi(string progId, string functionId, string invokeId, IUI2Messaging ui, bool flag)
        {
            Console.WriteLine("RegisterUi: progId={0} functionId={1} invokeId={2} flag={3}", progId, functionId, invokeId, flag);
            _ui = ui;
            _invokeId = invokeId;
        }

        public void UnregisterUi(string invokeId, bool flag)
        {
            Console.WriteLine("UnregisterUi: invokeId={0} flag={1}", invokeId, flag);
            _ui = null;
        }

        public void HandleMessage(string invokeId, string viewId, string id, string content)
        {
            Console.WriteLine("message: viewId={0} id={1} content={2}", viewId, id, content);
        }

        public string QueryMessage(string invokeId, string viewId, string messageId)
        {
            string answer;
            Answers.TryGetValue(messageId, out answer);
            answer = answer ?? string.Empty;
            Console.WriteLine("query: viewId={0} id={1} answer={2}", viewId, messageId, answer);
            return answer;
        }
    }
}
