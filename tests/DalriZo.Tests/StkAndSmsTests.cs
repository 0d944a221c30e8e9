using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Text.Json;
using DalriZo.Data;
using DalriZo.Forms;
using DalriZo.Models;
using DalriZo.Services;
using Settings = DalriZo.Properties.Settings;

namespace DalriZo.Tests
{
    public class StkAndSmsTests : IClassFixture<StandIn>
    {
        private readonly StandIn _srv;
        public StkAndSmsTests(StandIn srv) { _srv = srv; }

        private static readonly StkSettings Stk = new StkSettings { ConsumerKey = "test-key", ConsumerSecret = "test-secret", ShortCode = "174379", PassKey = "test-passkey", StoreNumber = "174379", IsEnabled = true };

        private SmsSettings Sms => new SmsSettings { ApiUrl = _srv.Url + "sms/send", UserId = "demo", Password = "demo-pass", SenderId = "DALRIZO", IsEnabled = true };

        private static CheckoutPaymentForm Checkout(User admin, List<SaleItem> cart) =>
            new CheckoutPaymentForm(cart, 300, 0, 300, admin.Id, null, "Jane", "0712345678");

        private static List<SaleItem> Cart(User admin)
        {
            int id = ProductService.AddProductAndGetId(admin, new Product { Name = "Soap", Barcode = "B-Soap", BuyingPrice = 60, Price = 100, Stock = 10, UnitOfMeasure = "pcs" });
            return new List<SaleItem> { new SaleItem { ProductId = id, ProductName = "Soap", Quantity = 3, Price = 100, CostPrice = 60 } };
        }

        // Selects the M-PESA card, sends the push with a one-second poll and waits for the state.
        private static void SendPush(CheckoutPaymentForm form)
        {
            Ui.Click(Ui.Find<Panel>(form, "pnlMpesaMethod"));
            Ui.Get<System.Windows.Forms.Timer>(form, "_stkTimer").Interval = 1000;
            Ui.Find<Button>(form, "btnSendPush").PerformClick();
            Ui.PumpUntil(() => Status(form) != "Sending");
        }

        private static string Status(Form form) => Ui.Find<Label>(form, "lblTransactionStatusValue").Text;

        [Fact]
        public void StkSettingsAreLockedAndSavedFromTheirForm()
        {
            var admin = TestDb.Fresh();
            using (var mgmt = new ManagementForm(admin))
            {
                var seen = Dialogs.Run(() => Ui.Call(mgmt, "StkSettingsLauncher_Click", null, EventArgs.Empty));
                Assert.Contains(seen, s => s.StartsWith("Full Edition Required"));
            }

            using var form = new StkSettingsForm();
            form.Show();
            Ui.Find<TextBox>(form, "txtConsumerKey").Text = " test-key ";
            Ui.Find<TextBox>(form, "txtConsumerSecret").Text = "test-secret";
            Ui.Find<TextBox>(form, "txtShortCode").Text = "174379";
            Ui.Find<TextBox>(form, "txtStoreNumber").Text = "174379";
            var seen2 = Dialogs.Run(() =>
            {
                Ui.Find<ComboBox>(form, "cmbMode").SelectedIndex = 1;
                Ui.Find<Button>(form, "btnSave").PerformClick();
            });
            Assert.Equal(0, Ui.Find<ComboBox>(form, "cmbMode").SelectedIndex);
            Assert.Contains(seen2, s => s.StartsWith("Feature Not Yet Available"));
            Assert.Contains(seen2, s => s.StartsWith("Required Information Missing"));
            Assert.Null(StkSettingsService.GetSettings());

            Ui.Find<TextBox>(form, "txtPassKey").Text = "test-passkey";
            var seen3 = Dialogs.Run(() => Ui.Find<Button>(form, "btnSave").PerformClick());
            Assert.Contains(seen3, s => s.StartsWith("Settings Saved"));
            var saved = StkSettingsService.GetSettings();
            Assert.True(StkSettingsService.IsConfigured());
            Assert.Equal(("test-key", "test-secret", "174379", "174379", "test-passkey", "TILL"),
                (saved.ConsumerKey, saved.ConsumerSecret, saved.ShortCode, saved.StoreNumber, saved.PassKey, saved.Mode));
        }

        [Fact]
        public void StkPushAtCheckoutIsPolledUntilItTimesOutUnpaid()
        {
            var admin = TestDb.Fresh();
            StkSettingsService.SaveSettings(Stk);
            Settings.Default["MpesaBaseUrl"] = _srv.Url;
            using var form = Checkout(admin, Cart(admin));
            form.Show();
            Dialogs.Run(() =>
            {
                SendPush(form);
                Assert.Equal("Pending", Status(form));
                Ui.Set(form, "_stkElapsedSeconds", 58);
                Ui.PumpUntil(() => Status(form) == "Timed Out");
            });

            Assert.Contains(_srv.Output, l => l.Contains(": KES 300 from 254712345678 to 174379"));
            Assert.Contains(_srv.Output, l => l.Contains("POST /mpesa/stkpushquery/v1/query") && l.Contains(" 200 "));
            Assert.Equal(0m, form.MpesaAmount);
            Assert.True(Ui.Find<Button>(form, "btnSendPush").Enabled);
        }

        [Fact]
        public void StkPushReportedPaidLocksCheckoutAndSavesMpesaSale()
        {
            var admin = TestDb.Fresh();
            StkSettingsService.SaveSettings(Stk);
            int port = StandIn.FreePort();
            using var paid = new HttpListener();
            paid.Prefixes.Add($"http://127.0.0.1:{port}/");
            paid.Start();
            Task.Run(() => ServePaid(paid));
            Settings.Default["MpesaBaseUrl"] = $"http://127.0.0.1:{port}/";
            using var form = Checkout(admin, Cart(admin));
            form.Show();
            var seen = Dialogs.Run(() =>
            {
                SendPush(form);
                Ui.PumpUntil(() => Status(form) == "Successful");
                Ui.Find<Button>(form, "btnCancelSale").PerformClick();
                Ui.Find<Button>(form, "btnCompleteSale").PerformClick();
            });

            Assert.Contains(seen, s => s.StartsWith("Payment Already Received"));
            Assert.Equal(CheckoutPaymentForm.CheckoutResult.Paid, form.Result);
            Assert.Equal(("Mpesa", 300m, 0m), (form.CheckoutData.PaymentMethod, form.CheckoutData.MpesaAmount, form.CheckoutData.OutstandingBalance));
            int saleId = SalesService.ProcessSaleAtomic(form.CheckoutData);
            using var c = Database.GetConnection();
            Assert.Equal(300m, Dapper.SqlMapper.ExecuteScalar<decimal>(c, "SELECT MpesaAmount FROM Sales WHERE Id = @saleId", new { saleId }));

            // A split payment: the cash entered before the push still counts once M-PESA pays the rest.
            using var split = Checkout(admin, Cart(admin));
            split.Show();
            Dialogs.Run(() =>
            {
                Ui.Click(Ui.Find<Panel>(split, "pnlMixedMethod"));
                Ui.Find<TextBox>(split, "txtCashAmount").Text = "100";
                Ui.Get<System.Windows.Forms.Timer>(split, "_stkTimer").Interval = 1000;
                Ui.Find<Button>(split, "btnSendPush").PerformClick();
                Ui.PumpUntil(() => Status(split) == "Successful");
            });
            Assert.Equal((100m, 200m, 300m, 0m), (split.CashAmount, split.MpesaAmount, split.AmountPaid, split.OutstandingBalance));
        }

        [Fact]
        public void SmsSettingsSaveOnlyAfterTheGatewayAcceptsATest()
        {
            using (var mgmt = new ManagementForm(TestDb.Fresh()))
                Assert.Contains(Dialogs.Run(() => Ui.Call(mgmt, "SmsSettingsLauncher_Click", null, EventArgs.Empty)), s => s.StartsWith("Full Edition Required"));

            using var form = new SmsSettingsForm();
            form.Show();
            Ui.Find<TextBox>(form, "txtApiUrl").Text = _srv.Url + "sms/send";
            Ui.Find<TextBox>(form, "txtUserId").Text = "demo";
            Ui.Find<TextBox>(form, "txtPassword").Text = "wrong";
            Ui.Find<TextBox>(form, "txtSenderId").Text = "DALRIZO";
            Ui.Find<TextBox>(form, "txtTestPhone").Text = "0712345678";
            Ui.Find<TextBox>(form, "txtTestMessage").Text = "Hello from DalriZo";
            var test = Ui.Find<Button>(form, "btnTest");
            var save = Ui.Find<Button>(form, "btnSave");
            void Test() { test.PerformClick(); Ui.PumpUntil(() => test.Enabled); }

            var seen = Dialogs.Run(() => { Test(); save.PerformClick(); });
            Assert.Contains(seen, s => s.StartsWith("Test SMS Failed") && s.Contains("Invalid userid or password"));
            Assert.Contains(seen, s => s.StartsWith("SMS Test Required"));
            Assert.Null(SmsSettingsService.GetSettings());

            Ui.Find<TextBox>(form, "txtPassword").Text = "demo-pass";
            Ui.Find<ComboBox>(form, "cmbMethod").SelectedIndex = 1;
            seen = Dialogs.Run(() => { Test(); save.PerformClick(); });
            Assert.Contains(seen, s => s.StartsWith("Test SMS Sent"));
            Assert.Contains(seen, s => s.StartsWith("Settings Saved"));
            var s = SmsSettingsService.GetSettings();
            Assert.Equal((_srv.Url + "sms/send", "GET", "demo", "demo-pass", "DALRIZO", true), (s.ApiUrl, s.HttpMethod, s.UserId, s.Password, s.SenderId, s.IsEnabled));
            var last = _srv.Log("sms.jsonl").Last();
            Assert.Equal(("254712345678", "Hello from DalriZo", "GET"), (last.GetProperty("mobile").GetString(), last.GetProperty("msg").GetString(), last.GetProperty("method").GetString()));
        }

        [Fact]
        public void SendSmsTextsTheCustomerTheSaleSummary()
        {
            var admin = TestDb.Fresh();
            SmsSettingsService.SaveSettings(Sms);
            var data = new CheckoutResultData { Result = CheckoutPaymentForm.CheckoutResult.Paid, PaymentMethod = "Cash", CashAmount = 300, AmountPaid = 300, UserId = admin.Id, Cart = Cart(admin), SubTotal = 300, GrandTotal = 300 };
            int saleId = SalesService.ProcessSaleAtomic(data);

            Assert.Equal($"Thank you for choosing Our Shop\r\nReceipt No: {saleId}\r\nTotal: KES 300.00\r\nThank you!", SendSms(saleId, data, "0712345678"));
            SettingsService.Set("ShopName", "Mama Mboga");
            data.AmountPaid = data.CashAmount = 100; data.OutstandingBalance = 200;
            Assert.Equal($"Thank you for choosing Mama Mboga\r\nReceipt No: {saleId}\r\nOrder Total: KES 300.00\r\nThis Payment: KES 100.00\r\nTotal Paid: KES 100.00\r\nBalance: KES 200.00\r\nThank you!", SendSms(saleId, data, "712345678"));
        }

        [Fact]
        public void SendSmsRefusesWithoutSettingsOrCustomerPhone()
        {
            var admin = TestDb.Fresh();
            var data = new CheckoutResultData { GrandTotal = 300 };
            using var form = new CheckoutCompleteForm(1, data, "admin", new Customer { Name = "Jane", Phone = "0712345678" });
            form.Show();
            var send = Ui.Find<Button>(form, "btnSendSms");
            Assert.Contains(Dialogs.Run(send.PerformClick), s => s.StartsWith("SMS Not Configured"));
            SmsSettingsService.SaveSettings(Sms);
            using var walkIn = new CheckoutCompleteForm(1, data, "admin", null);
            walkIn.Show();
            Assert.Contains(Dialogs.Run(Ui.Find<Button>(walkIn, "btnSendSms").PerformClick), s => s.StartsWith("Customer Phone Unavailable"));
        }

        private string SendSms(int saleId, CheckoutResultData data, string phone)
        {
            int before = _srv.Log("sms.jsonl").Count;
            using var form = new CheckoutCompleteForm(saleId, data, "admin", new Customer { Name = "Jane", Phone = phone });
            form.Show();
            var seen = Ui.RunUntil(Ui.Find<Button>(form, "btnSendSms").PerformClick, s => s.StartsWith("SMS"));
            Assert.Contains(seen, s => s.StartsWith("SMS Sent"));
            Assert.True(_srv.Log("sms.jsonl").Count > before);
            var m = _srv.Log("sms.jsonl").Last();
            Assert.Equal(("254712345678", "DALRIZO"), (m.GetProperty("mobile").GetString(), m.GetProperty("senderid").GetString()));
            return m.GetProperty("msg").GetString();
        }

        // Answers the three M-PESA calls as a push the customer has paid.
        private static void ServePaid(HttpListener l)
        {
            while (l.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); } catch { return; }
                string path = ctx.Request.Url.AbsolutePath, body =
                    path.EndsWith("generate") ? "{\"access_token\":\"tok\",\"expires_in\":\"3599\"}"
                    : path.EndsWith("processrequest") ? "{\"CheckoutRequestID\":\"ws_CO_paid\",\"ResponseCode\":\"0\"}"
                    : "{\"ResultCode\":\"0\",\"ResultDesc\":\"The service request is processed successfully.\"}";
                var bytes = System.Text.Encoding.UTF8.GetBytes(body);
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }
    }

    internal static class Ui
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Find<T>(Control root, string name) where T : Control => Dialogs.AllControls(root).OfType<T>().Single(c => c.Name == name);
        public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);
        public static void Set(object o, string field, object value) => o.GetType().GetField(field, Any).SetValue(o, value);
        public static void Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);
        public static void Click(Control c) => Call(c, "OnClick", EventArgs.Empty);

        // Dialogs.Run for an async handler: after the action, pumps until a window that matches was closed.
        public static List<string> RunUntil(Action action, Func<string, bool> match)
        {
            List<string> seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    seen.Add(f.Text + ": " + string.Join(" ", Dialogs.AllControls(f).OfType<Label>().Select(l => l.Text)));
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try { action(); PumpUntil(() => seen.Any(match)); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        // Lets the window messages, the form timers and the awaited calls run until done() holds.
        public static void PumpUntil(Func<bool> done, int timeoutMs = 15000)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > timeoutMs) throw new TimeoutException("Condition not met in time");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
