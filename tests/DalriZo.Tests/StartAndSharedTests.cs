using DalriZo.Data;
using DalriZo.Forms;
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Tests
{
    public class StartAndSharedTests
    {
        private const string Prompt = "Full Edition Required";

        [Fact]
        public void EveryFormOpensAndCloses()
        {
            var admin = TestDb.Fresh();
            int pid = ProductService.AddProductAndGetId(admin, new Product { Name = "Soap", Barcode = "B1", BuyingPrice = 60, Price = 100, Stock = 10, UnitOfMeasure = "pcs" });
            var customer = CustomerService.SaveOrGetCustomer("Jane", "0712345678");
            var cart = new List<SaleItem> { new SaleItem { ProductId = pid, ProductName = "Soap", Quantity = 3, Price = 100, CostPrice = 60 } };
            int saleId = SalesService.ProcessSaleAtomic(cart, 300, 0, 300, admin.Id, customer.Id, "Cash", 100, 0, 100, 200, null, null, null);
            int supplierId = SupplierService.AddSupplier(admin, new Supplier { Name = "Mill", Phone = "0712345678" });
            var purchase = SupplierPurchaseService.SavePurchase(supplierId, DateTime.Today, "INV-1", null,
                new List<PurchaseItem> { new PurchaseItem { ProductId = pid, ProductName = "Soap", Quantity = 5, BuyingPrice = 55, SellingPrice = 90 } }, admin);
            var makers = new Func<Form>[]
            {
                () => new AboutForm(), () => new AddCustomerForm(), () => new AddPastSaleFom(admin), () => new AddServiceForm(),
                () => new BusinessProfileUpdateForm(admin), () => new CategoriesForm(), () => new CheckoutOptionsForm(),
                () => new CheckoutCompleteForm(saleId, new CheckoutResultData(), "admin", customer),
                () => new CheckoutPaymentForm(cart, 300, 0, 300, admin.Id, null, "", ""), () => new CheckoutPaymentForm(saleId, admin.Id),
                () => new CreditSaleCompleteForm(cart, 300, 0, 300, customer), () => new CustomersForm(), () => new DashboardForm(),
                () => new DiscountForm(300), () => new ExpenseForm(admin), () => new ExpensesReportForm(admin), () => new InventoryForm(admin),
                () => new LoginForm(), () => new MainForm(admin), () => new ManagementForm(admin), () => new MySalesForm(admin),
                () => new PaymentsManagementForm(saleId, admin), () => new PurchaseAnalyticsForm(), () => new PurchaseDetailsForm(purchase.PurchaseId, admin),
                () => new PurchaseItemDialog(new ProductGridItem { Id = pid, Name = "Soap", Price = 100, BuyingPrice = 60 }),
                () => new QuantityPromptForm("Soap", 100, 10, "pcs"), () => new RegisterForm(), () => new RenewalWarningForm(5),
                () => new ReportsForm(admin), () => new ServiceManagementForm(admin), () => new ServiceSelectionForm(), () => new ShopSettingsForm(),
                () => new SmsSettingsForm(), () => new StkSettingsForm(), () => new StockForm(), () => new StockMovementReportForm(),
                () => new StockPurchaseHistoryForm(admin), () => new SubscriptionForm(), () => new SupplierDetailsForm(admin),
                () => new SupplierPurchaseForm(admin), () => new SuppliersForm(admin), () => new UnpaidSalesForm(admin),
                () => new UpdateProgressForm(), () => new UsersForm(admin), () => new WelcomeForm(), () => new WhatsNewForm()
            };
            var opened = new List<string>();
            foreach (var make in makers)
                Dialogs.Run(() => { using var f = make(); f.Show(); Application.DoEvents(); opened.Add(f.GetType().Name); f.Close(); });

            Assert.Equal(makers.Length, opened.Count);
        }

        [Fact]
        public void MessageAndQuestionBoxesCloseWithThePressedButton()
        {
            Assert.Equal(DialogResult.Yes, StartUi.Press("btnYes", () => CustomQuestionBox.ShowBox("Q", "Go on?"), out _));
            Assert.Equal(DialogResult.No, StartUi.Press("btnNo", () => CustomQuestionBox.ShowBox("Q", "Go on?"), out _));
            StartUi.Press("btnOk", () => { CustomMessageBox.ShowBox("Saved", "All done.", CustomMessageType.Success); return DialogResult.OK; }, out var seen);
            Assert.Equal(new[] { "Saved: All done. ✔  Saved" }, seen);
        }

        [Fact]
        public void EveryLockedButtonShowsOnlyTheUpgradePrompt()
        {
            var admin = TestDb.Fresh();
            SettingsService.Set("LastSeenVersion", "15.6.0");
            var prompts = new List<string>();
            int locked = 0;
            void ClickLocked(Form f)
            {
                foreach (var b in Dialogs.AllControls(f).OfType<Button>().Where(b => b.Text.StartsWith("🔒")).ToList())
                {
                    locked++;
                    prompts.AddRange(Dialogs.Run(b.PerformClick));
                }
            }

            using (var m = new ManagementForm(admin))
            {
                m.Show();
                foreach (var nav in Dialogs.AllControls(m).OfType<Button>().Where(b => b.Name.StartsWith("btnNav")).ToList())
                {
                    nav.PerformClick();
                    ClickLocked(m);
                }
                m.Close();
            }
            foreach (var f in new Form[] { new MainForm(admin), new ReportsForm(admin), new MySalesForm(admin), new CheckoutOptionsForm() })
                using (f) { f.Show(); ClickLocked(f); f.Close(); }

            // Management 14 cards, till 3, PDF export 2, credit checkout 1: every DemoFeature is behind one of them.
            Assert.Equal(20, locked);
            Assert.Equal(locked, prompts.Count);
            Assert.All(prompts, p => Assert.StartsWith(Prompt + ": ", p));
        }

        [Fact]
        public void FirstRunRegistersSignsInLogsOutAndBacksUpOnExit()
        {
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            string backups = Path.Combine(Path.GetDirectoryName(DatabaseInitializer.DatabasePath), "Backups");
            if (File.Exists(DatabaseInitializer.DatabasePath)) File.Delete(DatabaseInitializer.DatabasePath);
            if (Directory.Exists(backups)) Directory.Delete(backups, true);
            int register = 0, login = 0, logout = 0;
            var boxes = new List<string>();

            StartUi.Drive(() => typeof(Program).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null), f =>
            {
                if (f is RegisterForm)
                {
                    if (register > 0) StartUi.Fill(f, "txtUsername", "Admin", "txtPassword", "pw1", "txtConfirmPassword", register == 1 ? "pw2" : "pw1",
                        "txtBusinessName", "Duka", "txtBusinessLocation", "Nairobi", "txtPhoneNumber", "0712345678");
                    register++;
                    StartUi.Click(f, "btnRegister");
                }
                else if (f is LoginForm)
                {
                    if (login++ == 2) { f.Close(); return; }
                    StartUi.Fill(f, "txtUsername", "Admin", "txtPassword", login == 1 ? "wrong" : "pw1");
                    StartUi.Click(f, "btnLogin");
                }
                else if (f is MainForm) StartUi.Click(f, "btnManagementPreview");
                else if (f is ManagementForm && logout++ == 0) { StartUi.Click(f, "btnNavSecurity"); StartUi.UserClick(f, "Logout"); }
                else
                {
                    boxes.Add(f.Text);
                    StartUi.Click(f, f is CustomQuestionBox ? "btnYes" : f is CustomMessageBox ? "btnOk" : "btnClose");
                }
            });

            Assert.Equal(new[] { "Required Information Missing", "Passwords Do Not Match", "Account Created", "Login Failed", "What's New", "Logout" }, boxes);
            Assert.Equal(3, login);
            var user = AuthService.Login("admin", "pw1");
            Assert.True(UserService.AddUser(user, new User { Username = "jane", Password = "pw1", Role = "Cashier", IsActive = true }));
            Assert.Equal("Admin", user.Role);
            Assert.StartsWith("PBKDF2$", user.Password);
            Assert.NotEqual(user.Password, AuthService.Login("jane", "pw1").Password);

            // A password kept as the unsalted SHA-256 hex of earlier databases still signs in, and is then stored salted.
            string legacy = Convert.ToHexString(System.Security.Cryptography.SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("pw1")));
            using (var c = Database.GetConnection())
                Dapper.SqlMapper.Execute(c, "UPDATE Users SET Password = @legacy WHERE Username = 'jane'", new { legacy });
            Assert.Null(AuthService.Login("jane", "pw2"));
            Assert.NotNull(AuthService.Login("jane", "pw1"));
            Assert.StartsWith("PBKDF2$", AuthService.Login("jane", "pw1").Password);
            Assert.Single(Directory.GetFiles(backups));
        }

        [Fact]
        public void ManagementAsksForTheBusinessProfileUntilSaved()
        {
            var admin = TestDb.Fresh();
            UserService.AddUser(admin, new User { Username = "till", Password = "pw", Role = "Cashier", IsActive = true });
            var cashier = AuthService.Login("till", "pw");
            Assert.False(cashier.BusinessProfileCompleted);
            int tries = 0;

            var seen = StartUi.Drive(() => { using var m = new ManagementForm(cashier); m.Show(); m.Close(); }, f =>
            {
                if (f is CustomMessageBox) StartUi.Click(f, "btnOk");
                else if (f is BusinessProfileUpdateForm && tries++ == 0) f.Close();
                else if (f is BusinessProfileUpdateForm)
                {
                    // Second pass saves the blank form; the third fills it in.
                    if (tries == 3) StartUi.Fill(f, "txtBusinessName", "Till Shop", "txtPhoneNumber", "0711111111", "txtBusinessLocation", "Mombasa");
                    StartUi.Click(f, "btnSave");
                }
            });

            Assert.Contains(seen, s => s.Contains("then select Save & Continue"));
            Assert.Contains(seen, s => s.Contains("Business Name is required"));
            Assert.Contains(seen, s => s.StartsWith("Business Information Updated."));
            var saved = AuthService.Login("till", "pw");
            Assert.Equal(("Till Shop", "0711111111", "Mombasa", true), (saved.BusinessName, saved.PhoneNumber, saved.BusinessLocation, saved.BusinessProfileCompleted));
        }

        [Fact]
        public void UsersFormAddsCashierTogglesStatusAndRefusesOwnAndLastAdmin()
        {
            var admin = TestDb.Fresh();
            using var users = new UsersForm(admin);
            users.Show();
            var grid = Dialogs.AllControls(users).OfType<DataGridView>().Single();
            var seen = new List<string>();
            void Toggle(string name)
            {
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => ((User)r.DataBoundItem).Username == name).Cells[0];
                seen.AddRange(Dialogs.Run(() => StartUi.Click(users, "btnToggleStatus")));
            }
            bool CanSignIn(string name, string pw)
            {
                using var login = new LoginForm();
                login.Show();
                StartUi.Fill(login, "txtUsername", name, "txtPassword", pw);
                Dialogs.Run(() => StartUi.Click(login, "btnLogin"));
                return login.LoggedInUser != null;
            }

            StartUi.Fill(users, "txtUsername", " Jane ", "txtPassword", "pw");
            ((ComboBox)Dialogs.AllControls(users).Single(c => c.Name == "cmbRole")).SelectedItem = "Cashier";
            seen.AddRange(Dialogs.Run(() => StartUi.Click(users, "btnAddUser")));
            Assert.Equal(new[] { "admin", "jane" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((User)r.DataBoundItem).Username));
            Assert.True(CanSignIn("jane", "pw"));
            Toggle("jane");
            Assert.False(CanSignIn("jane", "pw"));
            Toggle("jane");
            Assert.True(CanSignIn("jane", "pw"));
            Toggle("admin");

            // A second admin, signed in elsewhere, deactivates this one: this stale screen may not switch off the last active admin.
            UserService.AddUser(admin, new User { Username = "boss", Password = "pw", Role = "Admin", IsActive = true });
            users.Close();
            using var stale = new UsersForm(admin);
            stale.Show();
            grid = Dialogs.AllControls(stale).OfType<DataGridView>().Single();
            UserService.ToggleUserStatus(AuthService.Login("boss", "pw"), admin.Id, false);
            grid.CurrentCell = grid.Rows[2].Cells[0];
            seen.AddRange(Dialogs.Run(() => StartUi.Click(stale, "btnToggleStatus")));
            Assert.NotNull(AuthService.Login("boss", "pw"));

            Assert.Equal(new[] { "User Added", "Operation Not Allowed", "Operation Blocked" }, seen.Select(s => s.Substring(0, s.IndexOf(':'))));
            Assert.Throws<UnauthorizedAccessException>(() => UserService.GetAllUsers(AuthService.Login("jane", "pw")));
        }

        [Fact]
        public void RestorePutsTheChosenBackupInPlaceOfTheDatabase()
        {
            var admin = TestDb.Fresh();
            DatabaseInitializer.CreateBackup();
            string backup = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(DatabaseInitializer.DatabasePath), "Backups")).OrderBy(f => f).Last();
            UserService.AddUser(admin, new User { Username = "later", Password = "pw", Role = "Cashier", IsActive = true });

            // Mono's OpenFileDialog is a window of its own.
            StartUi.Drive(BackupService.Restore, f => FileDialogs.Choose(f, backup));

            Assert.Null(AuthService.Login("later", "pw"));
            Assert.NotNull(AuthService.Login("admin", "secret"));
            Assert.Throws<OperationCanceledException>(() => Dialogs.Run(BackupService.Restore, DialogResult.Cancel));
        }

        [Fact]
        public void RestartAboutAndWhatsNewOpenAndClose()
        {
            var admin = TestDb.Fresh();
            var seen = new List<string>();
            using (var m = new ManagementForm(admin))
            {
                m.Show();
                StartUi.Click(m, "btnNavSecurity");
                seen.AddRange(Dialogs.Run(() => StartUi.Click(m, "Restart"), DialogResult.No));
                StartUi.Click(m, "btnNavAboutSoftware");
                seen.AddRange(Dialogs.Run(() => StartUi.Click(m, "Learn More"), DialogResult.Cancel));
                seen.AddRange(Dialogs.Run(() => StartUi.Click(m, "See Improvements"), DialogResult.Cancel));
                Assert.True(m.Visible);
                m.Close();
            }
            for (int i = 0; i < 2; i++)
                seen.AddRange(Dialogs.Run(() => { using var main = new MainForm(admin); main.Show(); main.Close(); }));

            Assert.Equal(new[] { "Restart Application", ApplicationInfoTitle(), "What's New", "What's New" }, seen.Select(s => s.Substring(0, s.IndexOf(':'))));
        }

        private static string ApplicationInfoTitle() => DalriZo.Common.ApplicationInfo.AboutTitle;
    }

    internal static class StartUi
    {
        public static void Click(Control root, string nameOrText) =>
            Dialogs.AllControls(root).OfType<Button>().First(b => b.Name == nameOrText || b.Text == nameOrText).PerformClick();

        public static void Fill(Control root, params string[] nameValue)
        {
            for (int i = 0; i < nameValue.Length; i += 2)
                Dialogs.AllControls(root).Single(c => c.Name == nameValue[i]).Text = nameValue[i + 1];
        }

        // Posts a press and release of the mouse to the button: the click then comes as a window message, as a user's
        // does, not from inside a timer or an invoke, which Mono runs within the innermost dialog's loop.
        public static void UserClick(Control root, string nameOrText)
        {
            var b = Dialogs.AllControls(root).OfType<Button>().First(c => c.Name == nameOrText || c.Text == nameOrText);
            var post = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethods(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .First(m => m.Name == "PostMessage" && m.GetParameters().Length == 4);
            var msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            IntPtr at = (IntPtr)((b.Height / 2 << 16) | (b.Width / 2));
            post.Invoke(null, new object[] { b.Handle, Enum.ToObject(msg, 0x201), (IntPtr)1, at });
            post.Invoke(null, new object[] { b.Handle, Enum.ToObject(msg, 0x202), IntPtr.Zero, at });
        }

        // Runs the action while the named button of each modal box is pressed; returns what the action returns.
        public static DialogResult Press(string button, Func<DialogResult> action, out List<string> seen)
        {
            DialogResult r = DialogResult.None;
            seen = Drive(() => r = action(), f => Click(f, button));
            return r;
        }

        // Runs an action while the newest visible window is handed to act every 50 ms (posted, so what act opens
        // runs its own loop); returns each window's title and labels as act saw it. After 30 s it closes every window; a loop that
        // still hangs 10 s later (as Mono's can) ends the test run.
        public static List<string> Drive(Action action, Action<Form> act)
        {
            var seen = new List<string>();
            var clock = System.Diagnostics.Stopwatch.StartNew();
            bool posted = false;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (clock.Elapsed.TotalSeconds > 40) Environment.FailFast("The windows stopped answering after: " + string.Join(" | ", seen));
                if (clock.Elapsed.TotalSeconds > 30) { Application.Exit(); return; }
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                if (f == null || posted) return;
                posted = true;
                f.BeginInvoke(new Action(() =>
                {
                    posted = false;
                    if (f.IsDisposed || !f.Visible) return;
                    seen.Add(f.Text + ": " + string.Join(" ", Dialogs.AllControls(f).OfType<Label>().Select(l => l.Text)));
                    act(f);
                }));
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }
    }
}
