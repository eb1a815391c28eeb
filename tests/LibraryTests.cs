/*
 * Tests the library parts the program builds on, each test standing alone. They cover state
 * tracking with undo and redo over a small marked object graph, and the service bus with a stub
 * provider that answers through a delegate and counts its calls. They also cover login and
 * permissions sent over that bus to a stub database, signed version descriptions, the picture item
 * list's events and statuses, bringing a form back into the screen's working area, and view
 * switching with hide and show hooks. Tests that register providers with the static ServiceManager
 * unregister them before they end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using WELDAVIK.Deployment;
using WELDAVIK.Runtime.StateManagement;
using WELDAVIK.Security;
using WELDAVIK.Services;
using WELDAVIK.Windows.Controls.Base;
using WELDAVIK.Windows.Lib.PictureList;
using Xunit;
using StateAction = WELDAVIK.Runtime.StateManagement.Action;

namespace Tests
{
    // A small object graph marked the way ObdeRix marks its model.
    [ClassComplex]
    public class TrackedRoad : IManageStates
    {
        [PropertyState] public string Name { get; set; }
        /// <summary>
        /// A list of complex items, so the state manager has to follow each TrackedStretch's own
        /// marked properties as well as the list's membership.
        /// </summary>
        [PropertyState] public List<TrackedStretch> Stretchs { get; set; } = new List<TrackedStretch>();
        /// <summary>
        /// A list of plain values. One test removes an item from it and another sets the whole
        /// property to null, so Clone and undo both have to handle a null Marks.
        /// </summary>
        [PropertyState] public List<int> Marks { get; set; } = new List<int>();
        [PropertyState] public List<string> Tags { get; set; } = new List<string>();

        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// The copy is deep enough for the tests' edits: a null Marks stays null, the lists are new
        /// instances, and every stretch is rebuilt from its Name and Length, so editing the
        /// original afterwards never reaches into the clone.
        /// </summary>
        public IManageStates Clone()
        {
            TrackedRoad c = new TrackedRoad { Name = Name, Marks = Marks == null ? null : new List<int>(Marks), Tags = new List<string>(Tags) };
            foreach (TrackedStretch s in Stretchs) c.Stretchs.Add(new TrackedStretch { Name = s.Name, Length = s.Length });
            return c;
        }
    }

    [ClassComplex]
    public class TrackedStretch
    {
        [PropertyState] public string Name { get; set; }
        [PropertyState] public double Length { get; set; }
    }

    /// <summary>
    /// A stub provider. Each ProcessRequest counts the call, hands the request to the Answer
    /// delegate, stores what it returns and reports NoErrors, so a test decides the answer and can
    /// check how many requests reached it.
    /// </summary>
    class AnswerProvider : WELDAVIK.Services.IServiceProvider
    {
        /// <summary>
        /// Must be set before the first request, because ProcessRequest calls it directly.
        /// </summary>
        public Func<Request, object> Answer;
        public int Calls;
        public void ProcessRequest(Request req)
        {
            Calls++;
            req.Answer = Answer(req);
            req.Result = Request.RequestResult.NoErrors;
        }
        /// <summary>
        /// Registers nothing itself; the tests register this provider for the service they need.
        /// </summary>
        public bool RegisterAllServices() { return true; }
    }

    /// <summary>
    /// A view whose hooks write "Name.Hook" into a shared log, so the manager test can check which
    /// hooks ran and in what order. Refuse is the value BeforeHide returns, and true makes the
    /// manager keep the view.
    /// </summary>
    class TestView : UControlBase
    {
        public bool Refuse;
        public List<string> Log;
        public override bool BeforeHide() { Log.Add(Name + ".BeforeHide"); return Refuse; }
        /// <summary>
        /// Calls the base so the control's own hide handling still runs after the log entry.
        /// </summary>
        public override void AfterHide() { Log.Add(Name + ".AfterHide"); base.AfterHide(); }
        public override void BeforeShow() { Log.Add(Name + ".BeforeShow"); }
    }

    public class LibraryTests
    {
        // WELDAVIK.Runtime.StateManagement: undo/redo of a tracked graph, several steps back and forth, and the change flag.
        [Fact]
        public void UndoRedoWalksTrackedGraphAndSetsChangeFlag()
        {
            TrackedRoad road = new TrackedRoad { Name = "A" };
            // A fresh manager starts with the flag clear, because the starting graph alone counts
            // as no change.
            Manager m = new Manager(road, 100);
            Assert.False(m.ElementChangedFlag);

            // Each edit followed by SetState records one undo step, so these three edits give
            // three steps, the last two of them inside the stretch list.
            road.Name = "B"; m.SetState(road, "Renombrar", null);
            road.Stretchs.Add(new TrackedStretch { Name = "T1", Length = 1 }); m.SetState(road, "Añadir tramo", null);
            road.Stretchs[0].Length = 2; m.SetState(road, "Editar tramo", null);
            Assert.True(m.ElementChangedFlag);

            m.ElementChangedFlag = false;               // as after saving
            m.SetState(road, "Nada", null);             // no change: no state, flag stays clear
            Assert.False(m.ElementChangedFlag);
            // Three steps, not four: the SetState call with nothing changed added none.
            Assert.Equal(3, m.GetMementoCollection(StateAction.Undo).Count);

            // Going back two steps undoes the length edit and then the stretch add, which leaves
            // the rename (Name "B", no stretches). Moving away from the state just marked as saved
            // sets the flag again.
            m.Undo(2);
            Assert.Equal("B", road.Name);
            Assert.Empty(road.Stretchs);
            Assert.True(m.ElementChangedFlag);

            // Redo(1) replays only the stretch add, so the stretch comes back with its length of 1
            // and not the 2 given by the later edit.
            m.Redo(1);
            Assert.Single(road.Stretchs);
            Assert.Equal(1, road.Stretchs[0].Length);

            // Two undo steps are left at this point, so asking for ten stops at the starting
            // state, and the redo stack then holds all three steps.
            m.Undo(10);
            Assert.Equal("A", road.Name);
            Assert.Empty(road.Stretchs);
            Assert.Equal(3, m.GetMementoCollection(StateAction.Redo).Count);

            // Asking for ten steps forward replays the three that exist and ends on the last edit,
            // a length of 2.
            m.Redo(10);
            Assert.Equal("B", road.Name);
            Assert.Equal("T1", road.Stretchs[0].Name);
            Assert.Equal(2, road.Stretchs[0].Length);
        }

        // WELDAVIK.Runtime.StateManagement: a removed item of a list of plain values comes back on undo and goes again on redo.
        [Fact]
        public void UndoRedoOfRemovalFromListOfPlainValues()
        {
            TrackedRoad road = new TrackedRoad { Name = "A" };
            road.Marks.Add(5); road.Marks.Add(7);
            Manager m = new Manager(road, 100);
            // Removes the 7 at index 1 and records that one change.
            road.Marks.RemoveAt(1); m.SetState(road, "Quitar marca", null);

            m.Undo(1);
            Assert.Equal(new[] { 5, 7 }, road.Marks);
            m.Redo(1);
            Assert.Equal(new[] { 5 }, road.Marks);
        }

        // WELDAVIK.Runtime.StateManagement: a list property set to null comes back with its items on undo and goes again on redo.
        [Fact]
        public void UndoRedoOfListPropertySetToNull()
        {
            TrackedRoad road = new TrackedRoad { Name = "A" };
            road.Marks.Add(5);
            Manager m = new Manager(road, 100);
            // The whole list is replaced by null rather than emptied, so undo has to rebuild a
            // list together with its item.
            road.Marks = null; m.SetState(road, "Quitar marcas", null);

            m.Undo(1);
            Assert.Equal(new[] { 5 }, road.Marks);
            m.Redo(1);
            Assert.Null(road.Marks);
        }

        // WELDAVIK.Runtime.StateManagement: a removed item of a list of strings comes back on undo.
        [Fact]
        public void UndoOfRemovalFromListOfStrings()
        {
            TrackedRoad road = new TrackedRoad { Name = "A" };
            road.Tags.Add("x"); road.Tags.Add("y");
            Manager m = new Manager(road, 100);
            // The same removal over strings (a reference type) instead of ints, dropping "y".
            road.Tags.RemoveAt(1); m.SetState(road, "Quitar etiqueta", null);

            m.Undo(1);
            Assert.Equal(new[] { "x", "y" }, road.Tags);
        }

        // WELDAVIK.Services: a request reaches the provider registered for its service; without one it says so.
        [Fact]
        public void ServiceBusReachesRegisteredProviderOrAnswersNoProvider()
        {
            // Echoes the first input value with a prefix, which shows that the input reached the
            // provider untouched.
            AnswerProvider p = new AnswerProvider { Answer = r => "visto: " + r.InputValues[0] };
            ServiceManager.registerServiceProvider(ServiceType.StatusInfo, p);
            Request req = ServiceManager.ProcessRequest(ServiceType.StatusInfo, "hola");
            Assert.Equal(Request.RequestResult.NoErrors, req.Result);
            Assert.Equal("visto: hola", req.Answer);

            // Unregistering returns true because this provider was registered for that service.
            Assert.True(ServiceManager.unRegisterServiceProvider(ServiceType.StatusInfo, p));
            req = ServiceManager.ProcessRequest(ServiceType.StatusInfo, "hola");
            Assert.Equal(Request.RequestResult.NoProvider, req.Result);
            Assert.Null(req.Answer);
            // The count stays at 1, so the second request never reached the unregistered provider.
            Assert.Equal(1, p.Calls);
        }

        // WELDAVIK.Security: login and permission checks go over the bus to the Security provider, which asks the
        // database service (here a provider registered by the test). A user built after login leaves the logged-in one.
        [Fact]
        public void LoginAndPermissionCheckAnsweredThroughTheBus()
        {
            List<string> sql = new List<string>();
            // Stands in for the database: it logs every statement it receives, answers the four
            // statements the test expects, and answers 0 to any other, which a permission check
            // reads as a refusal.
            AnswerProvider db = new AnswerProvider
            {
                Answer = r =>
                {
                    string s = (string)r.InputValues[0];
                    sql.Add(s);
                    if (s == "exec dbo.security_checkLogin 'ana','secreta'") return 7;
                    if (s == "SELECT nombre FROM security_users WHERE idUsuario=7") return "Ana";
                    if (s == "exec dbo.security_checkAccess 7 ,'AdminMode'") return 1;
                    if (s == "exec dbo.security_checkAccess 7 ,'Editar'") return 1;
                    return 0;
                }
            };
            WELDAVIK.Security.Security security = new WELDAVIK.Security.Security();
            ServiceManager.registerServiceProvider(ServiceType.DBExecuteScalar, db);
            // Puts the Security instance on the bus for the user services that the finally block
            // later removes.
            security.RegisterAllServices();
            try
            {
                // The login statement answers 7, and that value becomes the user's ID and the key
                // of the name query that follows.
                Login.login("ana", "secreta");
                User u = User.Instance;
                Assert.NotNull(u);
                Assert.Equal(7, u.ID);
                Assert.Equal("Ana", u.Nombre);
                // Administrator status comes from the access check for 'AdminMode', which the stub
                // answers with 1.
                Assert.True(u.IsAdministrator);
                Assert.True(u.Can("Editar"));
                Assert.False(u.Can("Borrar"));
                // The refusal for 'Borrar' came from a database call, as the logged statement
                // shows, with the stub's default answer of 0.
                Assert.Contains("exec dbo.security_checkAccess 7 ,'Borrar'", sql);
                new User(3, "Otro");
                // A User built after login does not replace the instance that the login set.
                Assert.Same(u, User.Instance);
            }
            finally
            {
                // Runs even when an assert fails, so no later test reaches these providers through
                // the bus.
                ServiceManager.unRegisterServiceProvider(ServiceType.DBExecuteScalar, db);
                foreach (ServiceType t in new[] { ServiceType.UserLogin, ServiceType.UserSet, ServiceType.UserAccess, ServiceType.UserGet })
                    ServiceManager.unRegisterServiceProvider(t, security);
            }
        }

        // WELDAVIK.Deployment: a version description signed with the private key is accepted with the public key;
        // a tampered one is refused.
        [Fact]
        public void SignedVersionVerifiedAndTamperedRefused()
        {
            // A new key pair for each run, so the test depends on no stored key.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
            const string code = "{11111111-2222-3333-4444-555555555555}";
            // ToXmlString(true) includes the private parameters, which GenXML needs to sign the
            // description.
            string xml = new ProductVersionChecker("Producto", code, "1.2.3", "http://127.0.0.1/setup",
                                                   new DateTime(2006, 5, 1, 10, 0, 0), rsa.ToXmlString(true)).GenXML();
            // The checker gets only the public parameters, enough to verify a signature but not to
            // make one.
            ProductVersionChecker checker = new ProductVersionChecker("Producto", code, "1.0.0", rsa.ToXmlString(false));

            ProductVersion v;
            Assert.Equal(ProductVersionCheckResult.OK, checker.Check(xml, out v));
            Assert.Equal("1.2.3", v.VersionCode);

            // Changes one attribute after signing and leaves the signature as it was.
            string tampered = xml.Replace("versionCode=\"1.2.3\"", "versionCode=\"9.9.9\"");
            Assert.NotEqual(xml, tampered);
            Assert.Equal(ProductVersionCheckResult.SignFail, checker.Check(tampered, out v));
            // On a failed check the out value is null rather than a partly read version.
            Assert.Null(v);
        }

        // WELDAVIK.Deployment: a truncated version description, or one whose version code is not three numbers, is an XmlError.
        [Fact]
        public void MalformedVersionDescriptionIsXmlError()
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
            const string code = "{11111111-2222-3333-4444-555555555555}";
            string xml = new ProductVersionChecker("Producto", code, "1.2.3", "http://127.0.0.1/setup",
                                                   new DateTime(2006, 5, 1, 10, 0, 0), rsa.ToXmlString(true)).GenXML();
            ProductVersionChecker checker = new ProductVersionChecker("Producto", code, "1.0.0", rsa.ToXmlString(false));

            ProductVersion v;
            // Cutting the text in half leaves XML that is not well formed.
            Assert.Equal(ProductVersionCheckResult.XmlError, checker.Check(xml.Substring(0, xml.Length / 2), out v));
            Assert.Null(v);
            // The XML stays well formed here, but a version code of two numbers is refused just
            // the same.
            Assert.Equal(ProductVersionCheckResult.XmlError, checker.Check(xml.Replace("versionCode=\"1.2.3\"", "versionCode=\"1.2\""), out v));
            Assert.Null(v);
        }

        // WELDAVIK.Windows.Lib.PictureList: the item list's before/after events for add, insert and remove, and accepting changes.
        [Fact]
        public void PictureItemListRaisesEventsAndAcceptsChanges()
        {
            List<string> log = new List<string>();
            PictureItemList list = new PictureItemList();
            // Logs every event. The AddItem handler cancels only the add of "no.png".
            list.AddItem += (s, e) => { log.Add("AddItem"); e.Cancel = e.Item.PicturePath == "no.png"; };
            list.ItemAdded += (s, i) => log.Add("ItemAdded " + i.PicturePath);
            list.InsertItem += (s, e) => log.Add("InsertItem");
            list.ItemInserted += (s, i) => log.Add("ItemInserted " + i.PicturePath);
            list.DeleteItem += (s, e) => log.Add("DeleteItem");
            list.ItemDeleted += (s, e) => log.Add("ItemDeleted " + e.Item.PicturePath + "@" + e.Position);
            list.ChangesAccepted += (s, e) => log.Add("ChangesAccepted");

            PictureItem a = new PictureItem("a.png"), b = new PictureItem("b.png");
            list.Add(a);
            // The cancelled add raises AddItem but not ItemAdded, and the list keeps one item.
            list.Add(new PictureItem("no.png"));
            Assert.Equal(PictureItemStatus.Added, a.Status);
            // Accepting turns Added into Normal and raises ChangesAccepted once.
            list.AcceptChanges();
            Assert.Equal(PictureItemStatus.Normal, a.Status);

            // Inserting b at index 0 moves a to index 1, and that move marks a as Changed.
            list.Insert(0, b);
            Assert.Equal(PictureItemStatus.Changed, a.Status);
            // Remove only marks a as Deleted: it stays in the list (Count is 2), and ItemDeleted
            // reports its position, 1.
            list.Remove(a);
            Assert.Equal(PictureItemStatus.Deleted, a.Status);
            Assert.Equal(2, list.Count);
            // Accepting now drops the Deleted item, leaving b alone with the status Normal.
            list.AcceptChanges();

            Assert.Equal(1, list.Count);
            Assert.Same(b, list[0]);
            Assert.Equal(PictureItemStatus.Normal, b.Status);
            Assert.Equal(new[] { "AddItem", "ItemAdded a.png", "AddItem", "ChangesAccepted",
                                 "InsertItem", "ItemInserted b.png", "DeleteItem", "ItemDeleted a.png@1", "ChangesAccepted" }, log);
        }

        // WELDAVIK.SystemUtils: a form lying partly outside the screen is brought back inside the working area.
        [Fact]
        public void AdjustInWorkingAreaBringsFormInside()
        {
            using (Form f = new Form())
            {
                // Manual placement keeps the bounds exactly as set below.
                f.StartPosition = FormStartPosition.Manual;
                Rectangle wa = Screen.PrimaryScreen.WorkingArea;
                // The form starts 100 px before the working area's right edge and 50 px above its
                // top, so 300 px of its width and 50 px of its height lie outside.
                f.Bounds = new Rectangle(wa.Right - 100, wa.Top - 50, 400, 300);
                Assert.False(wa.Contains(f.DesktopBounds));

                WELDAVIK.SystemUtils.Screen.Forms.AdjustInWorkingArea(f);

                Assert.True(wa.Contains(f.DesktopBounds));
                // Only the location changes; the size stays 400 by 300.
                Assert.Equal(new Size(400, 300), f.Size);
            }
        }

        // WELDAVIK.Windows.Controls.Base: switching views runs the hide and show hooks; a view or a handler can refuse.
        [Fact]
        public void UCManagerSelectionHonoursCancel()
        {
            List<string> log = new List<string>();
            TestView a = new TestView { Name = "A", Log = log }, b = new TestView { Name = "B", Log = log };
            // Before the first Select, B is already the selected view, as the assert after the
            // refused Select shows.
            UCManager mgr = new UCManager();
            mgr.AddControl("A", a);
            mgr.AddControl("B", b);
            using (Panel host = new Panel())
            {
                mgr.AddToParent(host.Controls);
                bool handlerRefuses = true;
                // The handler cancels the switch while handlerRefuses is true.
                mgr.UCUnselected += (s, e) => e.Cancel = handlerRefuses;

                // First try: B's BeforeHide lets it go (Refuse is false), but the handler cancels.
                Assert.False(mgr.Select("A"));
                Assert.Equal("B", mgr.SelectedKey);
                b.Refuse = true; handlerRefuses = false;
                // Second try: the handler lets it go, but B's BeforeHide returns true and keeps B.
                Assert.False(mgr.Select("A"));
                Assert.Equal("B", mgr.SelectedKey);
                b.Refuse = false;
                Assert.True(mgr.Select("A"));
                Assert.Equal("A", mgr.SelectedKey);
            }
            // Each of the three attempts ran B's BeforeHide. AfterHide and A's BeforeShow ran only
            // on the third, the one that succeeded.
            Assert.Equal(new[] { "B.BeforeHide", "B.BeforeHide", "B.BeforeHide", "B.AfterHide", "A.BeforeShow" }, log);
        }
    }
}
