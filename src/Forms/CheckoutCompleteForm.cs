/*
 * Confirms a finished sale and lets the cashier print a receipt or text the customer a summary.
 * One constructor is for a recorded sale and the other for a credit sale; both only store their
 * arguments in readonly fields that the button handlers read. Both handlers pick the receipt kind
 * in the same order: an unpaid sale first, then a sale with an outstanding balance, otherwise a
 * fully paid sale. The SMS path checks configuration and the customer's phone, builds the text and
 * posts it as a form to the configured API URL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using DalriZo.Models;
using DalriZo.Services;

namespace DalriZo.Forms;

public partial class CheckoutCompleteForm : Form
{
    /// <summary>
    /// Receipt number for full and part-paid receipts; the unpaid-sale constructor sets it to 0.
    /// </summary>
    private readonly int _saleId;
    /// <summary>
    /// Null for a recorded sale; both handlers throw if an unpaid sale reaches them without it.
    /// </summary>
    private readonly int? _unpaidSaleId;
    private readonly bool _isUnpaidSale;
    private readonly bool _isPartialSale;
    /// <summary>
    /// Cart, totals and payment amounts, read by both the printing and the SMS text.
    /// </summary>
    private readonly CheckoutResultData _checkoutData;
    private readonly string _cashier;
    private readonly Customer _customer;

    public CheckoutCompleteForm(
        int saleId,
        CheckoutResultData checkoutData,
        string cashier,
        Customer customer)
    {
        InitializeComponent();
        // The success picture is the system information icon, set here and not in the designer.
        picSuccess.Image = SystemIcons.Information.ToBitmap();
        _saleId = saleId;
        _unpaidSaleId = null;
        _isUnpaidSale = false;
        _checkoutData = checkoutData;
        _cashier = cashier;
        _customer = customer;

        btnPrintReceipt.Focus();
    }

    public CheckoutCompleteForm(
        int unpaidSaleId,
        CheckoutResultData checkoutData,
        string cashier,
        Customer customer,
        bool isUnpaidSale)
    {
        InitializeComponent();
        picSuccess.Image = SystemIcons.Information.ToBitmap();

        _saleId = 0;
        _unpaidSaleId = unpaidSaleId;
        _isUnpaidSale = isUnpaidSale;
        _checkoutData = checkoutData;
        _cashier = cashier;
        _customer = customer;

        btnPrintReceipt.Focus();
    }

    private void btnPrintReceipt_Click(object sender, EventArgs e)
    {
        try
        {
            if (_isUnpaidSale)
            {
                if (!_unpaidSaleId.HasValue)
                {
                    throw new InvalidOperationException(
                        "The unpaid sale ID is unavailable.");
                }

                ReceiptPrinter.PrintUnpaidReceipt(
                    _unpaidSaleId.Value,
                    _cashier,
                    _customer);
            }
            else if (_checkoutData.OutstandingBalance > 0m)
            {
                // A positive outstanding balance marks a part payment. The amount paid in this
                // checkout (CashAmount plus MpesaAmount) is passed ahead of AmountPaid, which the
                // SMS labels Total Paid. Example: total 1,000 with 600 paid leaves a balance of
                // 400, so this branch runs.
                ReceiptPrinter.PrintPartialReceipt(
                    _saleId,
                    _checkoutData.Cart,
                    _checkoutData.SubTotal,
                    _checkoutData.Discount,
                    _checkoutData.GrandTotal,
                    _checkoutData.CashAmount + _checkoutData.MpesaAmount,
                    _checkoutData.AmountPaid,
                    _checkoutData.OutstandingBalance,
                    _cashier,
                    _customer);
            }
            else
            {
                // A zero or negative balance falls through to the full receipt, which takes the
                // whole checkout data.
                ReceiptPrinter.PrintReceipt(
                    _saleId,
                    _checkoutData,
                    _cashier,
                    _customer);
            }

            CustomMessageBox.ShowBox(
                "Receipt Sent",
                "The receipt has been sent to the printer successfully.",
                CustomMessageType.Success);
        }
        catch (Exception ex)
        {
            // Any exception, including a missing unpaid sale ID, is shown with its message and not
            // rethrown.
            CustomMessageBox.ShowBox(
                "Printing Failed",
                $"The receipt could not be printed.\n\n{ex.Message}",
                CustomMessageType.Error);
        }
    }

    /// <summary>
    /// An async void event handler; exceptions from the awaited HTTP calls are caught by the same
    /// try, so none leaves the handler.
    /// </summary>
    private async void btnSendSms_Click(object sender, EventArgs e)
    {
        try
        {
            // Checks configuration, then the customer's phone, then loads settings. Each failure
            // shows a message and returns before any network call.
            if (!SmsSettingsService.IsConfigured())
            {
                CustomMessageBox.ShowBox(
                    "SMS Not Configured",
                    "Please configure the SMS settings in System Settings before sending receipt messages.",
                    CustomMessageType.Warning);

                return;
            }

            if (_customer == null || string.IsNullOrWhiteSpace(_customer.Phone))
            {
                CustomMessageBox.ShowBox(
                    "Customer Phone Unavailable",
                    "This sale does not have a customer assigned. A customer with a valid phone number is required before sending an SMS receipt.",
                    CustomMessageType.Warning);

                return;
            }

            SmsSettings settings = SmsSettingsService.GetSettings();

            if (settings == null)
            {
                CustomMessageBox.ShowBox(
                    "SMS Settings not Configured",
                    "The SMS configuration could not be found. Please configure the SMS settings in System Settings.",
                    CustomMessageType.Error);

                return;
            }

            // Normalises to the 254 prefix: "0712345678" and "712345678" both become
            // "254712345678", and a number already starting with 254 is kept.
            string phone = _customer.Phone.Trim().TrimStart('+');

            if (phone.StartsWith("0"))
            {
                phone = "254" + phone.Substring(1);
            }
            else if (!phone.StartsWith("254"))
            {
                phone = "254" + phone;
            }

            // Falls back to "Our Shop" when the setting is blank (Get gives "" for an unset key).
            string shopName =
                SettingsService.Get("ShopName") is { Length: > 0 } name ? name : "Our Shop";

            string message;

            if (_isUnpaidSale)
            {
                if (!_unpaidSaleId.HasValue)
                {
                    throw new InvalidOperationException(
                        "The unpaid sale ID is unavailable.");
                }

                // A credit sale reports the grand total as both the credit total and the balance
                // due, with zero paid.
                message =
                    $"Thank you for choosing {shopName}\r\n" +
                    $"Invoice No: {_unpaidSaleId.Value}\r\n" +
                    $"Credit Total: KES {_checkoutData.GrandTotal:N2}\r\n" +
                    $"Amount Paid: KES 0.00\r\n" +
                    $"Balance Due: KES {_checkoutData.GrandTotal:N2}\r\n" +
                    $"Status: UNPAID\r\n" +
                    $"Thank you!";
            }
            else if (_checkoutData.OutstandingBalance > 0m)
            {
                // Same split as the partial receipt: This Payment is CashAmount plus MpesaAmount,
                // while Total Paid shows AmountPaid.
                decimal currentPayment =
                    _checkoutData.CashAmount + _checkoutData.MpesaAmount;

                message =
                    $"Thank you for choosing {shopName}\r\n" +
                    $"Receipt No: {_saleId}\r\n" +
                    $"Order Total: KES {_checkoutData.GrandTotal:N2}\r\n" +
                    $"This Payment: KES {currentPayment:N2}\r\n" +
                    $"Total Paid: KES {_checkoutData.AmountPaid:N2}\r\n" +
                    $"Balance: KES {_checkoutData.OutstandingBalance:N2}\r\n" +
                    $"Thank you!";
            }
            else
            {
                message =
                    $"Thank you for choosing {shopName}\r\n" +
                    $"Receipt No: {_saleId}\r\n" +
                    $"Total: KES {_checkoutData.GrandTotal:N2}\r\n" +
                    $"Thank you!";
            }

            using HttpClient client = new();

            // Gateway credentials and sender ID come from the stored settings and the other fields
            // are fixed. With output set to json, the gateway is asked for a JSON reply, which the
            // success check below searches.
            var payload = new Dictionary<string, string>
            {
                ["userid"] = settings.UserId,
                ["password"] = settings.Password,
                ["senderid"] = settings.SenderId,
                ["mobile"] = phone,
                ["msg"] = message,
                ["msgType"] = "text",
                ["sendMethod"] = "quick",
                ["output"] = "json"
            };

            FormUrlEncodedContent content =
                new(payload);

            // The HTTP status code is not inspected; only the response body decides success.
            HttpResponseMessage response =
                await client.PostAsync(settings.ApiUrl, content);

            string result =
                await response.Content.ReadAsStringAsync();

            // A plain substring match, so the body must contain exactly "status":"success" with no
            // spaces. Any other body counts as a failure.
            if (result.Contains("\"status\":\"success\""))
            {
                CustomMessageBox.ShowBox(
                    "SMS Sent",
                    "The receipt SMS has been sent to the customer successfully.",
                    CustomMessageType.Success);
            }
            else
            {
                CustomMessageBox.ShowBox(
                    "SMS Sending Failed",
                    "The receipt SMS could not be sent. Please check your SMS configuration or internet connection, then try again.",
                    CustomMessageType.Error);
            }
        }
        catch (Exception ex)
        {
            CustomMessageBox.ShowBox(
                "SMS Error",
                "An unexpected error occurred while sending the deposit confirmation SMS." +
                $"\n\n{ex.Message}",
                CustomMessageType.Error);
        }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        // Sets OK before closing so a caller using ShowDialog gets OK back.
        DialogResult = DialogResult.OK;
        Close();
    }
}
