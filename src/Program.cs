/*
 * Runs the startup sequence and the session loop. Main prepares the database and shows
 * registration only when no user exists. It then activates stock movement tracking and alternates
 * between the login and main screens until a login ends without a user, then writes a backup.
 * EnsureLicenseValid runs the licence flow and returns false whenever revalidation fails. With
 * nothing saved it shows a welcome screen and then a subscription dialog; with a saved licence
 * that fails validation it shows only the subscription dialog.
 */
using DalriZo.Forms;
using DalriZo.Services;
using DalriZo.Data;

namespace DalriZo
{
    internal static class Program
    {
        /// <summary>
        /// Ensures a valid subscription exists.
        /// </summary>
        private static bool EnsureLicenseValid()
        {
            // Filled through the out parameter of ValidateFullLicense, and every path that reaches
            // the renewal check has just passed a validation, so that is the value read there.
            int daysRemaining;
            string savedLicense = LicenseService.GetSavedLicense();

            // If no license exists, show Welcome first
            if (string.IsNullOrWhiteSpace(savedLicense))
            {
                // Closing the welcome screen without proceeding returns false before any
                // subscription dialog appears.
                using (WelcomeForm welcome = new WelcomeForm())
                {
                    welcome.ShowDialog();

                    // User must click Proceed
                    if (!welcome.ProceedClicked)
                        return false; // Exit program if they don't proceed
                }

                // After Welcome → show Subscription
                SubscriptionForm subForm = new SubscriptionForm();
                try
                {
                    subForm.ShowDialog();

                    // Validation runs after the dialog closes, so whatever the subscription form
                    // saved is what gets checked.
                    if (!LicenseService.ValidateFullLicense(out daysRemaining))
                    {
                        CustomMessageBox.ShowBox(
                            "Access Denied",
                            "Activation required to continue.\n\nApplication will now close.",
                            CustomMessageType.Information
                        );
                        return false;
                    }
                }
                finally
                {
                    subForm?.Dispose();
                }
            }
            else
            {
                if (!LicenseService.ValidateFullLicense(out daysRemaining))
                {
                    CustomMessageBox.ShowBox(
                        "License Required",
                        "Your license is either invalid, revoked or expired.\n\nPlease activate, restore or renew to continue.",
                        CustomMessageType.Information
                    );

                    // The saved licence failed, so the user gets one activation attempt; if it
                    // still fails, the method returns false.
                    using (SubscriptionForm subForm = new SubscriptionForm())
                    {
                        subForm.ShowDialog();

                        // After activation attempt, validate again
                        if (!LicenseService.ValidateFullLicense(out daysRemaining))
                        {
                            CustomMessageBox.ShowBox(
                                "Access Denied",
                                "Activation failed or license still invalid.\n\nApplication will now close.",
                                CustomMessageType.Information
                            );
                            return false;
                        }
                    }
                }
            }

            // With 15 days remaining the warning is shown, and with 16 it is not; true is returned
            // either way.
            if (daysRemaining <= 15)
            {
                using (RenewalWarningForm renewalForm =
                       new RenewalWarningForm(daysRemaining))
                {
                    renewalForm.ShowDialog();
                }
            }

            return true;
        }

        [STAThread]
        private static void Main()
        {
            try
            {
                // Runs before any form is created so that the styles and DPI mode apply to every
                // window.
                ApplicationConfiguration.Initialize();

                // Step 1: Ensure registration exists
                DatabaseInitializer.Initialize();
                if (!AuthService.HasAnyUser())
                {
                    using var register = new RegisterForm();
                    Application.Run(register);
                }

                StockMovementService.EnsureActivated();

                // ⭐ RESTART LOOP
                while (true)
                {
                    // Step 3: Login
                    using var login = new LoginForm();
                    // Each pass shows a new login form, so closing the main form returns to login
                    // instead of exiting.
                    Application.Run(login);

                    // Step 4: If no user logged in → EXIT
                    if (login.LoggedInUser == null)
                    {
                        // A login closed without a signed-in user is the only normal way out of
                        // the loop.
                        break;
                    }

                    // Step 5: Main POS Application
                    using var main = new MainForm(login.LoggedInUser);
                    Application.Run(main);
                }

                // Reached only when the loop ends normally; an exception jumps to the catch block
                // and no backup is written.
                DatabaseInitializer.CreateBackup();
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowBox(
                    "Fatal Error",
                    "A fatal error occurred and the application must close.\n\n" + ex.Message,
                    CustomMessageType.Information
                );
            }
        }
    }
}
