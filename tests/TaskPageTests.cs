/*
 * Checks the HTML task pages and help files that ship beside the executable. The first test
 * selects one element of each type in an asphalt project and then a concrete one, reads the page
 * UCContextHelp shows, and invokes every window.external call in it on the DisplayManager by
 * reflection. Each call must move the selection as Leads says or name an existing help topic. The
 * second test checks that every help id resource has its topic file and that the help links reach
 * a help viewer, replaced through MONO_HELP_VIEWER by a script that records its argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ObdeRix;
using ObdeRix.Base;
using TALVINOR;
using TALVINOR.Controls;
using Xunit;

namespace Tests
{
    // Task panel and help: each panel type has the page that sTasks names, shown by UCContextHelp from
    // beside the exe with the DisplayManager as window.external; the help is plain HTML beside the exe
    // (sHelpFile), with a topic for every help id the code passes.
    public class TaskPageTests : IDisposable
    {
        /// <summary>
        /// Pages and help files are resolved against the folder of the DisplayManager assembly,
        /// taken as the exe folder.
        /// </summary>
        static readonly string ExeFolder = Path.GetDirectoryName(typeof(DisplayManager).Assembly.Location);
        FrmMain form;

        public void Dispose()
        {
            if (form != null) form.Dispose();
            // Points MONO_HELP_VIEWER back at the true command, so help links after the recording
            // test, whose script is deleted, launch nothing.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "true");
        }

        // The file UCContextHelp navigates to: its task beside the exe (Application.StartupPath).
        static string TaskPage(FrmMain form)
        {
            // The private m_sTaskID holds the page name relative to the exe folder; it must be set
            // once a panel is shown.
            UCContextHelp help = (UCContextHelp)form.Controls.Find("ucContextHelp", true)[0];
            string task = (string)ProgramWindow.Field(help, "m_sTaskID");
            Assert.NotNull(task);
            return Path.Combine(ExeFolder, task);
        }

        // A help topic as the help viewer finds it: beside the entry page that sHelpFile names.
        static string HelpTopic(string topic)
        {
            string helpFile = new ResourceManager("TALVINOR.Properties.Resources", typeof(DisplayManager).Assembly).GetString("sHelpFile");
            // Topics are looked up in the folder of the entry page; the leading slash is trimmed
            // because Path.Combine drops everything before a rooted path.
            return Path.Combine(ExeFolder, Path.GetDirectoryName(helpFile), topic.TrimStart('/'));
        }

        // Each element type with the page it loads: an asphalt project, then a concrete one.
        Dictionary<Type, string> SelectEachElementType(Action<Type, ProjectElementBase> onPage)
        {
            Dictionary<Type, string> pages = new Dictionary<Type, string>();
            foreach (PavementType type in new PavementType[] { PavementType.Asphalt, PavementType.Concrete })
            {
                // A fresh window is opened per pavement type; the types already seen in the
                // asphalt project are skipped in the concrete one, so only its pavement type adds
                // a page.
                if (form != null) form.Dispose();
                form = ProgramWindow.Open(type);
                foreach (Type element in new Type[] { typeof(Project), typeof(Stretch), typeof(Traffic), typeof(Substretch),
                    typeof(SubstretchSection), type == PavementType.Asphalt ? typeof(AsphaltPavement) : typeof(ConcretePavement) })
                {
                    if (pages.ContainsKey(element))
                        continue;
                    // Select is generic, so it is closed over the runtime element type with
                    // MakeGenericMethod and invoked as a static method.
                    ProjectElementBase selected = (ProjectElementBase)typeof(ProgramWindow).GetMethod("Select").MakeGenericMethod(element).Invoke(null, new object[] { form });
                    pages[element] = TaskPage(form);
                    if (onPage != null) onPage(element, selected);
                }
            }
            return pages;
        }

        // Where each link leads from its page: the type of the element selected after it.
        static readonly Dictionary<string, Type> Leads = new Dictionary<string, Type>
        {
            { "Project.AddChild", typeof(Stretch) }, { "Stretch.SelectFirstChild", typeof(Traffic) },
            { "Stretch.AddChild", typeof(Substretch) }, { "Traffic.SelectNextSibling", typeof(Substretch) },
            { "Substretch.SelectFirstChild", typeof(SubstretchSection) }, { "SubstretchSection.EditPavementSection", typeof(Pavement) },
            { "SubstretchSection.AddSubstretch", typeof(Substretch) }, { "AsphaltPavement.AddStretch", typeof(Stretch) },
            { "ConcretePavement.AddStretch", typeof(Stretch) },
        };

        [Fact]
        public void EachElementTypeLoadsItsOwnTaskPageWhoseLinksAct()
        {
            form = ProgramWindow.Start();
            string start = TaskPage(form);
            Assert.True(File.Exists(start), start);
            int calls = 0;
            Dictionary<Type, string> pages = SelectEachElementType(delegate (Type element, ProjectElementBase selected)
            {
                DisplayManager display = ProgramWindow.Display(form);
                string html = File.ReadAllText(TaskPage(form));
                // Matches window.external.Name(args) calls, taking the arguments up to the first
                // closing parenthesis.
                foreach (Match call in Regex.Matches(html, @"window\.external\.(\w+)\(([^)]*)\)"))
                {
                    // Arguments are split on commas and stripped of spaces and single quotes; all
                    // are passed as strings, so the method is looked up with an all-string
                    // signature.
                    string[] args = call.Groups[2].Value.Length == 0 ? new string[0] : call.Groups[2].Value.Split(',');
                    for (int i = 0; i < args.Length; i++)
                        args[i] = args[i].Trim().Trim('\'');
                    Type[] types = Array.ConvertAll(args, a => typeof(string));
                    MethodInfo method = typeof(DisplayManager).GetMethod(call.Groups[1].Value, BindingFlags.Public | BindingFlags.Instance, null, types, null);
                    Assert.True(method != null, element.Name + " page calls " + call.Value + ", which the DisplayManager lacks");
                    // The element is reselected before each call because an earlier link may have
                    // moved the selection; the node count taken next shows whether an Add link
                    // added anything.
                    ProgramWindow.SelectElement(form, selected);
                    int nodes = ProgramWindow.Tree(form).GetNodeCount(true);
                    method.Invoke(display, args);
                    Application.DoEvents();
                    if (method.Name == "ShowHelp")
                        Assert.True(File.Exists(HelpTopic(args[0])), call.Value);
                    else
                    {
                        // A link missing from Leads throws KeyNotFoundException here, so every new
                        // page link must be mapped.
                        Assert.IsAssignableFrom(Leads[element.Name + "." + method.Name], ProgramWindow.Selected(form));
                        if (method.Name.StartsWith("Add"))
                            Assert.True(ProgramWindow.Tree(form).GetNodeCount(true) > nodes, element.Name + " page: " + call.Value + " added nothing");
                    }
                    calls++;
                }
            });
            // Six types per project, with the two pavement types differing, give seven pages; with
            // the start page, eight distinct files means no two panels share a page.
            Assert.Equal(7, pages.Count);
            List<string> all = new List<string>(pages.Values);
            all.Add(start);
            Assert.Equal(8, new HashSet<string>(all).Count);
            Assert.True(calls >= 8);
        }

        [Fact]
        public void EveryHelpIdHasItsTopic()
        {
            // The design checks' ids, which the error list's "Ver" link passes to DisplayManager.ShowHelp.
            ResourceSet ids = new ResourceManager("ObdeRix.Resources", typeof(Manager).Assembly).GetResourceSet(CultureInfo.InvariantCulture, true, true);
            int count = 0;
            string helpId = null;
            foreach (DictionaryEntry id in ids)
                if (((string)id.Key).StartsWith("sHelp"))
                {
                    Assert.True(File.Exists(HelpTopic((string)id.Value)), id.Key + ": " + id.Value);
                    helpId = (string)id.Value;
                    count++;
                }
            // Twelve help ids are expected; the last one found is kept in helpId for the ShowHelp
            // check below.
            Assert.Equal(12, count);

            // UCTraffic's map links, as the help viewer receives them ("file::/topic").
            string record = Path.Combine(Path.GetTempPath(), "tests-help-viewer-" + System.Diagnostics.Process.GetCurrentProcess().Id);
            // The script appends its first argument as a line to the record file; the process id
            // in the name keeps concurrent runs apart.
            File.WriteAllText(record + ".sh", "#!/bin/sh\nprintf '%s\\n' \"$1\" >> '" + record + "'\n");
            File.Delete(record);
            System.Diagnostics.Process.Start("chmod", "+x " + record + ".sh").WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", record + ".sh");
            form = ProgramWindow.Open(PavementType.Asphalt);
            ProgramWindow.Select<Traffic>(form);
            // The two map buttons and the ShowHelp call give the three viewer lines expected.
            foreach (string button in new string[] { "btnSeeTZMap", "btnSeeRZMap" })
                ((Button)form.Controls.Find(button, true)[0]).PerformClick();
            // and the error list's "Ver" link, through DisplayManager.ShowHelp
            ProgramWindow.Display(form).ShowHelp(helpId);
            string[] shown = null;
            // The viewer runs as a separate process, so the record file is polled every 50 ms, up
            // to 100 times (about five seconds), until three lines arrive.
            for (int i = 0; i < 100 && (shown == null || shown.Length < 3); i++)
            {
                Thread.Sleep(50);
                if (File.Exists(record)) shown = File.ReadAllLines(record);
            }
            File.Delete(record + ".sh");
            File.Delete(record);
            Assert.Equal(3, shown.Length);
            foreach (string line in shown)
            {
                // Each line has the form "file::/topic"; the part after "::" is resolved with
                // HelpTopic, and a file part must come before it.
                int topic = line.IndexOf("::");
                Assert.True(topic > 0, line);
                Assert.True(File.Exists(HelpTopic(line.Substring(topic + 2))), line);
            }
        }
    }
}
