/*
 * Runs the checkout payment step of a sale: the cashier picks cash, M-PESA or split payment, and
 * the entered amounts are turned into amount paid, outstanding balance and change against
 * _paymentBalance. Text box edits pass through the Calculate* methods and then
 * UpdatePaymentSummary, which also sets the sale status and whether the due date and notes can be
 * edited. An M-PESA phone prompt is sent, and a timer then polls its status until it succeeds,
 * fails, is cancelled or times out. A successful prompt fills in the M-PESA amount and locks the
 * checkout, so the method cards and both cancel buttons refuse further changes. Completing the
 * sale validates the entries, picks Paid or Partial and saves a snapshot in CheckoutData before
 * the dialog closes with OK.
 */
using DalriZo.Services;
using DalriZo.Models;

namespace DalriZo.Forms
{
    public partial class CheckoutPaymentForm : Form
    {
        /// <summary>
        /// Sends the phone payment prompt for the current OutstandingBalance and returns the
        /// service's reply, which btnSendPush_Click uses as the checkout request id. It returns
        /// null without calling the service when no STK settings are loaded or the customer phone
        /// cannot be normalized, and the caller treats null or blank as a failed send.
        /// </summary>
        private async Task<string> SendStkRequestAsync()
        {
            if (_stkSettings == null)
                return null;

            var phoneNumber = NormalizePhoneNumber(_customerPhone);

            if (phoneNumber == null)
                return null;

            return await StkService.SendStkPush(
                phoneNumber,
                OutstandingBalance,
                _stkSettings);
        }
        /// <summary>
        /// Runs one timer tick of the STK status check. Elapsed time is counted before the timeout
        /// test, so the tick that reaches the limit ends the session without querying. Otherwise
        /// the raw status is translated and applied, and the translated result is returned.
        /// </summary>
        private async Task<StkPollResult> PollStkStatusAsync()
        {
            IncrementPollingTime();

            if (HasTimedOut())
            {
                EndStkSession();
                SetStkState(StkState.TimedOut);
                return StkPollResult.Failed;
            }

            var rawStatus = await QueryStkStatusAsync();
            var pollResult = TranslatePollResult(rawStatus);

            await HandlePollResult(pollResult);

            return pollResult;
        }
        /// <summary>
        /// Adds the timer interval in whole seconds, since both operands are integers: a 5000 ms
        /// interval adds 5 per tick, so the running total tracks how long polling has lasted.
        /// </summary>
        private void IncrementPollingTime()
        {
            _stkElapsedSeconds += _stkTimer.Interval / 1000;
        }
        private bool HasTimedOut()
        {
            return _stkElapsedSeconds >= StkTimeoutSeconds;
        }
        /// <summary>
        /// Returns null when no session is active or no settings exist, and TranslatePollResult
        /// maps null to Pending, so such a tick only keeps the Waiting state.
        /// </summary>
        private async Task<string> QueryStkStatusAsync()
        {
            if (!HasActiveStkSession())
                return null;

            if (_stkSettings == null)
                return null;

            // _checkoutRequestId identifies which earlier prompt is being checked.
            return await StkService.CheckStkStatus(
                _checkoutRequestId,
                _stkSettings);
        }
        /// <summary>
        /// Maps the service's status text to a poll result without regard to case or surrounding
        /// spaces, so " success " becomes Success. Blank, PENDING and any unrecognised text all
        /// count as Pending, which keeps polling until a final status arrives or the timeout ends
        /// the session.
        /// </summary>
        private StkPollResult TranslatePollResult(string status)
        {
            if (string.IsNullOrWhiteSpace(status))
                return StkPollResult.Pending;

            switch (status.Trim().ToUpperInvariant())
            {
                case "SUCCESS":
                    return StkPollResult.Success;

                case "FAILED":
                    return StkPollResult.Failed;

                case "PENDING":
                default:
                    return StkPollResult.Pending;
            }
        }
        /// <summary>
        /// Applies a poll result to the screen. Pending only refreshes the waiting state, while
        /// Success and Failed first end the session so the timer stops checking.
        /// </summary>
        private async Task HandlePollResult(StkPollResult pollResult)
        {
            switch (pollResult)
            {
                case StkPollResult.Pending:
                    SetStkState(StkState.Waiting);
                    break;

                case StkPollResult.Success:
                    EndStkSession();
                    SetStkState(StkState.Success);
                    // The M-PESA share is whatever cash has not covered: a balance of 1500 with
                    // 500 cash gives 1000, and cash of 1500 or more gives 0 after the clamp below.
                    var remainingBalance = _paymentBalance - CashAmount;
                    if (remainingBalance < 0)
                        remainingBalance = 0;

                    MpesaAmount = remainingBalance;
                    // "0.##" writes at most two decimals without thousands separators (1000.5
                    // becomes "1000.5"), so the text parses back to the same value in
                    // CalculateMpesaPayment.
                    txtMpesaAmount.Text = MpesaAmount.ToString("0.##");

                    if (PaymentMethod == "Split")
                        CalculateSplitPayment();
                    else
                        CalculateMpesaPayment();
                    UpdatePaymentSummary();
                    UpdatePaymentSummary();
                    // Locking comes last, after the amounts and summary have been brought up to
                    // date, because afterwards the amount boxes are read-only.
                    LockSuccessfulStkPayment();
                    break;

                case StkPollResult.Failed:
                    EndStkSession();
                    SetStkState(StkState.Failed);
                    break;
            }

            await Task.CompletedTask;
        }
        /// <summary>
        /// Marks the STK payment as received and freezes the checkout. _stkPaymentCompleted lets
        /// ValidateCashPayment pass without cash, and _checkoutLocked makes the method cards,
        /// cancel buttons and ResetCashPaymentState refuse further changes.
        /// </summary>
        private void LockSuccessfulStkPayment()
        {
            _stkPaymentCompleted = true;
            _checkoutLocked = true;

            txtCashAmount.ReadOnly = true;
            txtMpesaAmount.ReadOnly = true;

            btnSendPush.Enabled = false;
        }
        private bool IsCheckoutLocked()
        {
            return _checkoutLocked;
        }
        /// <summary>
        /// Zeroes every payment figure and sets the balance back to the full _paymentBalance,
        /// unless the checkout is locked, so an amount already received by STK is never wiped.
        /// </summary>
        private void ResetCashPaymentState()
        {
            if (IsCheckoutLocked())
                return;

            CashAmount = 0m;
            MpesaAmount = 0m;
            MpesaCode = null;
            AmountPaid = 0m;
            OutstandingBalance = _paymentBalance;
            ChangeGiven = 0m;
        }
        /// <summary>
        /// Resets only the text boxes, not the stored amounts.
        /// </summary>
        private void UpdateCashPaymentControls()
        {
            txtCashAmount.Text = "0";
            txtmpesaCode.Clear();
        }
        private void LoadCustomerInformation()
        {
            UpdateCustomerCard();
        }
        /// <summary>
        /// Fills the customer card. A blank name shows as a walk-in customer and a blank phone as
        /// N/A on both phone labels. Status depends on whether a customer id is set and, when it
        /// is, on whether the sale came from the unpaid-sale flow.
        /// </summary>
        private void UpdateCustomerCard()
        {
            lblCustomerName.Text =
                string.IsNullOrWhiteSpace(_customerName)
                    ? "Walk-in Customer"
                    : _customerName;

            lblCustomerPhone.Text =
                string.IsNullOrWhiteSpace(_customerPhone)
                    ? "N/A"
                    : _customerPhone;
            lblPhoneNumberValue.Text =
                string.IsNullOrWhiteSpace(_customerPhone)
                    ? "N/A"
                    : _customerPhone;

            if (_customerId.HasValue)
            {
                lblCustomerStatus.Text =
                    _isFromUnpaidSale
                        ? "EXISTING CUSTOMER"
                        : "REGISTERED CUSTOMER";
            }
            else
            {
                lblCustomerStatus.Text =
                    "WALK-IN CUSTOMER";
            }
        }
        private void LoadSaleSummary()
        {
            UpdateSaleSummaryCard();
        }
        /// <summary>
        /// Shows the stored totals and rebuilds the item grid. Rows are cleared first, so repeated
        /// calls never duplicate items. The discount shows with a minus sign only when it is above
        /// zero.
        /// </summary>
        private void UpdateSaleSummaryCard()
        {
            lblSubtotalValue.Text =
                $"KES {_subTotal:N2}";

            lblDiscountValue.Text =
                _discount > 0
                    ? $"-KES {_discount:N2}"
                    : "KES 0.00";

            lblGrandTotalValue.Text =
                $"KES {_grandTotal:N2}";

            dgvSaleItems.Rows.Clear();

            foreach (var item in _cart)
            {
                // Line total is price times quantity: 2 units at 150 show as KES 300.00.
                decimal itemTotal =
                    item.Price * item.Quantity;

                dgvSaleItems.Rows.Add(
                    item.ProductName,
                    item.Quantity,
                    $"KES {itemTotal:N2}");
            }
        }
        /// <summary>
        /// Switches to cash-only entry. The M-PESA amount panel and reference row are hidden and
        /// the reference text is cleared, so a cash sale carries no M-PESA code.
        /// </summary>
        private void SelectCashPayment()
        {
            PaymentMethod = "Cash";

            HighlightSelectedPaymentMethod(pnlCashMethod);

            ShowPaymentEntryPanel();

            ConfigurePaymentEntry(
                showCashAmount: true,
                showMpesaAmount: false,
                showReference: false,
                showChange: true,
                showInformation: true);

            lblCashAmount.Text = "Cash Amount";
            txtmpesaCode.Clear();

            InitializeCashPayment();
        }
        /// <summary>
        /// Switches to M-PESA-only entry and sets the cash box to "0", so no earlier cash entry
        /// lingers on screen.
        /// </summary>
        private void SelectMpesaPayment()
        {
            PaymentMethod = "Mpesa";

            HighlightSelectedPaymentMethod(pnlMpesaMethod);

            ShowPaymentEntryPanel();

            ConfigurePaymentEntry(
                showCashAmount: false,
                showMpesaAmount: true,
                showReference: true,
                showChange: false,
                showInformation: true);

            txtCashAmount.Text = "0";

            InitializeMpesaPayment();
        }
        /// <summary>
        /// Switches to split entry with every row shown. Unlike the other two, it leaves both
        /// amount boxes as they are, so values already typed carry into the split.
        /// </summary>
        private void SelectSplitPayment()
        {
            PaymentMethod = "Split";

            HighlightSelectedPaymentMethod(pnlMixedMethod);

            ShowPaymentEntryPanel();

            ConfigurePaymentEntry(
                showCashAmount: true,
                showMpesaAmount: true,
                showReference: true,
                showChange: true,
                showInformation: true);
        }
        private void HighlightSelectedPaymentMethod(Panel selectedPanel)
        {
            SetSelectedPaymentCard(selectedPanel);
        }
        private void ResetPaymentMethodCards()
        {
            ResetPaymentCard(pnlCashMethod);
            ResetPaymentCard(pnlMpesaMethod);
            ResetPaymentCard(pnlMixedMethod);
        }
        private void ResetPaymentCard(Panel panel)
        {
            panel.BorderStyle = BorderStyle.None;
            panel.BackColor = _paymentCardNormalBackColor;
            panel.Cursor = Cursors.Hand;
            panel.Invalidate();
        }
        /// <summary>
        /// All three cards are reset before one is highlighted, so only one card ever shows the
        /// selected colour.
        /// </summary>
        private void SetSelectedPaymentCard(Panel panel)
        {
            ResetPaymentMethodCards();

            panel.BorderStyle = BorderStyle.None;
            panel.BackColor = _paymentCardSelectedBackColor;
            panel.Cursor = Cursors.Hand;
            panel.Invalidate();
        }
        /// <summary>
        /// Hover can start on a child label or icon, so the sender is walked up to its card. Events
        /// from controls outside the three cards are ignored.
        /// </summary>
        private void PaymentCard_MouseEnter(object sender, EventArgs e)
        {
            if (!(sender is Control senderControl))
                return;

            var panel = FindPaymentMethodCard(senderControl);

            if (panel == null)
                return;

            _hoveredPaymentCard = panel;

            // Never overwrite the selected card's styling.
            if (!IsSelectedPaymentCard(panel))
            {
                panel.BackColor = _paymentCardHoverBackColor;
            }

            panel.Invalidate();
        }
        private void PaymentCard_MouseLeave(object sender, EventArgs e)
        {
            if (!(sender is Control senderControl))
                return;

            var panel = FindPaymentMethodCard(senderControl);

            if (panel == null)
                return;

            // Cleared only when leaving the card that is recorded, so a leave from one card cannot
            // erase the hover mark of another.
            if (_hoveredPaymentCard == panel)
            {
                _hoveredPaymentCard = null;
            }

            // Restore only unselected cards.
            if (!IsSelectedPaymentCard(panel))
            {
                panel.BackColor = _paymentCardNormalBackColor;
            }

            panel.Invalidate();
        }
        /// <summary>
        /// Climbs the parent chain from the given control and returns the first of the three method
        /// cards it meets, or null when it reaches the top without finding one.
        /// </summary>
        private Panel FindPaymentMethodCard(Control control)
        {
            Control current = control;

            while (current != null)
            {
                if (current == pnlCashMethod)
                    return pnlCashMethod;

                if (current == pnlMpesaMethod)
                    return pnlMpesaMethod;

                if (current == pnlMixedMethod)
                    return pnlMixedMethod;

                current = current.Parent;
            }

            return null;
        }
        private void ShowPaymentEntryPanel()
        {
            pnlCashEntry.Visible = true;
        }
        /// <summary>
        /// Selection is read from the PaymentMethod string, so it has to equal "Cash", "Mpesa" or
        /// "Split" exactly for a card to count as selected.
        /// </summary>
        private bool IsSelectedPaymentCard(Panel panel)
        {
            return (PaymentMethod == "Cash"
                        && panel == pnlCashMethod)

                || (PaymentMethod == "Mpesa"
                        && panel == pnlMpesaMethod)

                || (PaymentMethod == "Split"
                        && panel == pnlMixedMethod);
        }
        private void ConfigurePaymentEntry(
            bool showCashAmount,
            bool showMpesaAmount,
            bool showReference,
            bool showChange,
            bool showInformation)
        {
            pnlCashAmount.Visible = showCashAmount;
            pnlMpesaAmount.Visible = showMpesaAmount;

            pnlReferenceRow.Visible = showReference;

            pnlChangePanel.Visible = showChange;

            pnlInformationRow.Visible = showInformation;
        }
        /// <summary>
        /// Recomputes a cash-only payment from the cash box. A blank or unparseable entry counts as
        /// zero.
        /// </summary>
        private void CalculateCashPayment()
        {
            // Safely parse the entered cash amount.
            if (!decimal.TryParse(txtCashAmount.Text.Trim(), out decimal cashEntered))
            {
                cashEntered = 0m;
            }

            // Prevent negative values.
            if (cashEntered < 0)
                cashEntered = 0m;

            // Store cash received from the customer.
            CashAmount = cashEntered;

            // Total payment received now.
            AmountPaid = CashAmount;

            // Remaining balance after payment.
            OutstandingBalance = _paymentBalance - AmountPaid;

            // Overpayment creates change.
            if (OutstandingBalance < 0)
            {
                // Example: a balance of 1200 with 1500 cash gives -300, which becomes 300 change
                // and a balance of 0.
                ChangeGiven = Math.Abs(OutstandingBalance);
                OutstandingBalance = 0m;
            }
            else
            {
                ChangeGiven = 0m;
            }
        }
        /// <summary>
        /// Recomputes a split payment from both boxes, each read as zero when blank or unparseable.
        /// </summary>
        private void CalculateSplitPayment()
        {
            // Safely parse Cash amount
            if (!decimal.TryParse(txtCashAmount.Text.Trim(), out decimal cashEntered))
            {
                cashEntered = 0m;
            }

            // Safely parse M-PESA amount
            if (!decimal.TryParse(txtMpesaAmount.Text.Trim(), out decimal mpesaEntered))
            {
                mpesaEntered = 0m;
            }

            // Prevent negative values
            if (cashEntered < 0)
                cashEntered = 0m;

            if (mpesaEntered < 0)
                mpesaEntered = 0m;

            // Store entered amounts
            CashAmount = cashEntered;
            MpesaAmount = mpesaEntered;

            // Total amount actually received
            AmountPaid = CashAmount + MpesaAmount;

            // Remaining balance
            OutstandingBalance = _paymentBalance - AmountPaid;

            // Overpayment becomes change
            if (OutstandingBalance < 0)
            {
                // Change comes from the combined overpayment, whichever part causes it: a balance
                // of 2000 with 500 cash and 1800 M-PESA gives 300 change.
                ChangeGiven = Math.Abs(OutstandingBalance);
                OutstandingBalance = 0m;
            }
            else
            {
                ChangeGiven = 0m;
            }
        }
        /// <summary>
        /// Recomputes an M-PESA-only payment. Any overpayment stays in AmountPaid but is never
        /// returned as change: a balance of 1000 with 1200 entered gives 1200 paid, 0 balance and 0
        /// change.
        /// </summary>
        private void CalculateMpesaPayment()
        {
            // Safely parse the M-PESA amount.
            if (!decimal.TryParse(txtMpesaAmount.Text.Trim(), out decimal mpesaEntered))
            {
                mpesaEntered = 0m;
            }

            // Prevent negative values.
            if (mpesaEntered < 0)
                mpesaEntered = 0m;

            // Store the M-PESA amount paid by the customer.
            MpesaAmount = mpesaEntered;

            // Total payment amount received.
            AmountPaid = MpesaAmount;

            // Remaining balance after the M-PESA payment.
            OutstandingBalance = _paymentBalance - AmountPaid;

            // If the customer pays more than the balance,
            // keep the remaining amount at zero instead of overriding cash.
            if (OutstandingBalance < 0)
            {
                OutstandingBalance = 0m;
            }

            // M-PESA can never create Cash Change.
            ChangeGiven = 0m;
        }
        /// <summary>
        /// Shows the current figures and derives the sale status from them. Full payment wins
        /// whenever the balance is zero or less, Partial needs some money received, and otherwise
        /// the sale is awaiting payment.
        /// </summary>
        private void UpdatePaymentSummary()
        {
            lblPaymentMethodValue.Text = PaymentMethod;

            lblAmountPaidValue.Text =
                $"KES {AmountPaid:N2}";

            lblBalanceValue.Text =
                $"KES {OutstandingBalance:N2}";

            lblChangeAmount.Text =
                $"KES {ChangeGiven:N2}";

            if (OutstandingBalance <= 0)
            {
                lblSaleStatusValue.Text = "Full Payment";

                // Disable additional information section
                pnlAdditionalInformationBody.Enabled = false;

                // Reset optional sale details when full payment exists
                dtpDueDate.Checked = false;
                // Clearing these here means BuildCheckoutResult records no due date or notes for a
                // fully paid or unpaid sale.
                txtNotes.Clear();
            }
            else if (AmountPaid > 0)
            {
                // The due date and notes stay as entered, so they survive edits that keep the sale
                // partial.
                lblSaleStatusValue.Text = "Partial Payment";

                // Enable additional information section
                pnlAdditionalInformationBody.Enabled = true;
            }
            else
            {
                lblSaleStatusValue.Text = "Awaiting Payment";

                // Disable additional information section
                pnlAdditionalInformationBody.Enabled = false;

                dtpDueDate.Checked = false;
                txtNotes.Clear();
            }
        }
        /// <summary>
        /// A completed STK payment skips the cash check, so a locked checkout can complete even
        /// with no cash entered.
        /// </summary>
        private bool ValidateCashPayment()
        {
            // Allow STK payment flow to continue untouched.
            if (_stkPaymentCompleted)
                return true;
            if (CashAmount <= 0)
            {
                CustomMessageBox.ShowBox(
                    "Payment Required",
                    "Please enter the cash amount received from the customer.",
                    CustomMessageType.Warning);

                txtCashAmount.Focus();
                txtCashAmount.SelectAll();

                return false;
            }

            return true;
        }
        private bool ValidateMpesaPayment()
        {
            if (MpesaAmount <= 0)
            {
                CustomMessageBox.ShowBox(
                    "Payment Required",
                    "Please enter the M-PESA amount received from the customer.",
                    CustomMessageType.Warning);

                txtMpesaAmount.Focus();
                txtMpesaAmount.SelectAll();

                return false;
            }

            return true;
        }
        private bool ValidateSplitPayment()
        {
            // At least one payment method must have an actual amount.
            if (CashAmount <= 0 && MpesaAmount <= 0)
            {
                CustomMessageBox.ShowBox(
                    "Payment Required",
                    "Please enter a Cash amount, an M-PESA amount, or both.",
                    CustomMessageType.Warning);

                txtCashAmount.Focus();
                txtCashAmount.SelectAll();

                return false;
            }

            return true;
        }
        /// <summary>
        /// Blocks an underpaid sale only when it settles an earlier unpaid sale or full payment was
        /// required by the caller. Example: with 250 still owed, the cashier sees "short by KES
        /// 250.00" and the sale stays open.
        /// </summary>
        private bool ValidateFullPaymentRequired()
        {
            // Only enforce full payment for unpaid sale settlement workflow
            if (!_isFromUnpaidSale && !_requireFullPayment)
                return true;

            if (OutstandingBalance <= 0)
                return true;

            CustomMessageBox.ShowBox(
                "Full Payment Required",
                $"The payment is still short by " +
                $"KES {OutstandingBalance:N2}.\n\n" +
                $"Please complete the full payment before completing this sale.",
                CustomMessageType.Warning);

            return false;
        }
        /// <summary>
        /// Each method card refuses a switch once the checkout is locked. Otherwise it changes
        /// method and refreshes the summary, so the status label reflects the new method at once.
        /// </summary>
        private void pnlCashMethod_Click(object sender, EventArgs e)
        {
            if (_checkoutLocked)
            {
                CustomMessageBox.ShowBox(
                    "Payment Locked",
                    "An STK payment has already been completed for this checkout.\n\n" +
                    "Complete the sale before starting another payment.",
                    CustomMessageType.Information);

                return;
            }

            SelectCashPayment();
            UpdatePaymentSummary();
        }
        private void pnlMpesaMethod_Click(object sender, EventArgs e)
        {
            if (_checkoutLocked)
            {
                CustomMessageBox.ShowBox(
                    "Payment Locked",
                    "An STK payment has already been completed for this checkout.\n\n" +
                    "Complete the sale before starting another payment.",
                    CustomMessageType.Information);

                return;
            }

            SelectMpesaPayment();
            UpdatePaymentSummary();
        }
        private void pnlMixedMethod_Click(object sender, EventArgs e)
        {
            if (_checkoutLocked)
            {
                CustomMessageBox.ShowBox(
                    "Payment Locked",
                    "An STK payment has already been completed for this checkout.\n\n" +
                    "Complete the sale before starting another payment.",
                    CustomMessageType.Information);

                return;
            }

            SelectSplitPayment();
            UpdatePaymentSummary();
        }
        /// <summary>
        /// Forwards clicks from the card's child controls, so clicking anywhere on the card behaves
        /// like clicking the card itself.
        /// </summary>
        private void CashPaymentControl_Click(object sender, EventArgs e)
        {
            pnlCashMethod_Click(sender, e);
        }
        private void MpesaPaymentControl_Click(object sender, EventArgs e)
        {
            pnlMpesaMethod_Click(sender, e);
        }
        private void SplitPaymentControl_Click(object sender, EventArgs e)
        {
            pnlMixedMethod_Click(sender, e);
        }
        /// <summary>
        /// Any method other than Split, including Mpesa, runs the cash-only calculation when this
        /// box changes.
        /// </summary>
        private void txtCashAmount_TextChanged(object sender, EventArgs e)
        {
            if (PaymentMethod == "Split")
            {
                CalculateSplitPayment();
            }
            else
            {
                CalculateCashPayment();
            }

            UpdatePaymentSummary();
        }
        /// <summary>
        /// In Cash mode the M-PESA box is ignored and only the summary is redrawn.
        /// </summary>
        private void txtMpesaAmount_TextChanged(object sender, EventArgs e)
        {
            if (PaymentMethod == "Split")
            {
                CalculateSplitPayment();
            }
            else if (PaymentMethod == "Mpesa")
            {
                CalculateMpesaPayment();
            }

            UpdatePaymentSummary();
        }
        /// <summary>
        /// Sends a prompt after ValidateStkRequest passes. The state moves from Sending to Waiting
        /// once a request id comes back, or to Failed when the reply is blank. The id is handed to
        /// BeginStkSession before the state changes, so the next timer tick has a session to poll.
        /// </summary>
        private async void btnSendPush_Click(object sender, EventArgs e)
        {
            if (!ValidateStkRequest())
                return;

            SetStkState(StkState.Sending);

            var checkoutRequestId = await SendStkRequestAsync();

            if (string.IsNullOrWhiteSpace(checkoutRequestId))
            {
                SetStkState(StkState.Failed);
                return;
            }

            BeginStkSession(checkoutRequestId);

            SetStkState(StkState.Waiting);
        }
        /// <summary>
        /// The lock check comes before the session check, so after a successful payment the cashier
        /// is told it was received rather than that nothing is active.
        /// </summary>
        private void btnCancelPush_Click(object sender, EventArgs e)
        {
            if (IsCheckoutLocked())
            {
                CustomMessageBox.ShowBox(
                    "Payment Already Received",
                    "The M-PESA payment has already been completed and can no longer be cancelled.\n\nPlease complete the sale.",
                    CustomMessageType.Information);

                return;
            }

            if (!HasActiveStkSession())
            {
                CustomMessageBox.ShowBox(
                    "No Active STK Push",
                    "There is no active STK Push request to cancel.",
                    CustomMessageType.Information);

                return;
            }

            // Ending the session stops the polling, and no payment amounts change, so a fresh
            // prompt can be sent afterwards.
            EndStkSession();

            SetStkState(StkState.Cancelled);

            CustomMessageBox.ShowBox(
                "STK Push Cancelled",
                "STK Push monitoring has been cancelled. You may send a new STK Push when ready.",
                CustomMessageType.Information);
        }
        /// <summary>
        /// Each tick runs at most one poll and does nothing when no session is active. Because the
        /// handler is async void, a slow status query can still be running when the next tick
        /// arrives.
        /// </summary>
        private async void StkTimer_Tick(object sender, EventArgs e)
        {
            if (!HasActiveStkSession())
                return;

            await PollStkStatusAsync();
        }
        /// <summary>
        /// Finishes the sale for the chosen method: validate the amounts, apply the full-payment
        /// rule, set the M-PESA code, pick Paid or Partial by balance, snapshot the result and
        /// close with OK. Any other PaymentMethod value, such as none chosen yet, leaves the dialog
        /// open with nothing done.
        /// </summary>
        private void btnCompleteSale_Click(object sender, EventArgs e)
        {
            switch (PaymentMethod)
            {
                case "Cash":

                    if (!ValidateCashPayment())
                        return;

                    if (!ValidateFullPaymentRequired())
                        return;

                    // A cash sale never carries a reference code, even if one was typed before
                    // switching methods.
                    MpesaCode = null;

                    if (OutstandingBalance <= 0)
                    {
                        Result = CheckoutResult.Paid;
                    }
                    else
                    {
                        Result = CheckoutResult.Partial;
                    }

                    BuildCheckoutResult();

                    DialogResult = DialogResult.OK;
                    Close();

                    break;

                case "Mpesa":

                    if (!ValidateMpesaPayment())
                        return;

                    if (!ValidateFullPaymentRequired())
                        return;

                    // A blank reference box is stored as null, and a filled one is trimmed.
                    MpesaCode =
                        string.IsNullOrWhiteSpace(txtmpesaCode.Text)
                            ? null
                            : txtmpesaCode.Text.Trim();

                    if (OutstandingBalance <= 0)
                    {
                        Result = CheckoutResult.Paid;
                    }
                    else
                    {
                        Result = CheckoutResult.Partial;
                    }

                    BuildCheckoutResult();

                    DialogResult = DialogResult.OK;
                    Close();

                    break;

                case "Split":

                    if (!ValidateSplitPayment())
                        return;

                    if (!ValidateFullPaymentRequired())
                        return;

                    MpesaCode =
                        string.IsNullOrWhiteSpace(txtmpesaCode.Text)
                            ? null
                            : txtmpesaCode.Text.Trim();

                    if (OutstandingBalance <= 0)
                    {
                        Result = CheckoutResult.Paid;
                    }
                    else
                    {
                        Result = CheckoutResult.Partial;
                    }

                    BuildCheckoutResult();

                    DialogResult = DialogResult.OK;
                    Close();

                    break;
            }
        }
        /// <summary>
        /// Refused once an STK payment has locked the checkout. Otherwise it reports Cancelled and
        /// closes without building CheckoutData.
        /// </summary>
        private void btnCancelSale_Click(object sender, EventArgs e)
        {
            if (IsCheckoutLocked())
            {
                CustomMessageBox.ShowBox(
                    "Payment Already Received",
                    "This sale cannot be cancelled because the customer has already completed the M-PESA payment.\n\nPlease complete the sale.",
                    CustomMessageType.Information);

                return;
            }

            Result = CheckoutResult.Cancelled;

            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Lets the cashier attach a customer through a separate dialog. Nothing changes unless
        /// that dialog returns OK with a customer. Missing name or phone becomes empty text, which
        /// the card shows as walk-in or N/A, and the new _customerId is what BuildCheckoutResult
        /// records.
        /// </summary>
        private void btnCustomerAction_Click(object sender, EventArgs e)
        {
            using (var customerForm = new AddCustomerForm())
            {
                if (customerForm.ShowDialog(this) != DialogResult.OK)
                    return;

                if (customerForm.SelectedCustomer == null)
                    return;

                SelectedCustomer = customerForm.SelectedCustomer;

                _customerId = SelectedCustomer.Id;
                _customerName = SelectedCustomer.Name ?? string.Empty;
                _customerPhone = SelectedCustomer.Phone ?? string.Empty;

                UpdateCustomerCard();
            }
        }
        /// <summary>
        /// Takes a snapshot of the final figures for the caller. The due date is kept only when its
        /// box is checked, as a date without time, and blank notes become null. The cart is copied
        /// into a new list, so later changes to _cart do not change this list.
        /// </summary>
        private void BuildCheckoutResult()
        {
            CheckoutData =
                new CheckoutResultData
                {
                    Result = Result,

                    PaymentMethod = PaymentMethod,

                    CashAmount = CashAmount - ChangeGiven,
                    MpesaAmount = MpesaAmount,

                    AmountPaid = AmountPaid - ChangeGiven,
                    OutstandingBalance = OutstandingBalance,
                    ChangeGiven = ChangeGiven,

                    MpesaCode = MpesaCode,

                    DueDate = dtpDueDate.Checked
                            ? dtpDueDate.Value.Date
                            : null,

                    Notes = string.IsNullOrWhiteSpace(txtNotes.Text)
                            ? null
                            : txtNotes.Text.Trim(),

                    UserId = _userId,

                    CustomerId = _customerId,

                    Cart = new List<SaleItem>(_cart),

                    SubTotal = _subTotal,
                    Discount = _discount,
                    GrandTotal = _grandTotal
                };
        }

        /// <summary>
        /// Releases the designer-created components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
