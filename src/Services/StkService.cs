/*
 * Stores the mobile-money settings in a single StkSettings row and uses them to send a payment
 * prompt to a customer's phone and later to ask for its outcome. StkSettingsService follows the
 * same single-row pattern as the SMS settings: positional reads of the first row and
 * delete-then-insert saves. Before every request, StkService fetches a fresh access token and
 * builds a password from StoreNumber, PassKey and a timestamp. The expected order is to call
 * SendStkPush, keep the returned CheckoutRequestID, then poll CheckStkStatus with that ID and the
 * same settings. All HTTP traffic goes through one shared static HttpClient.
 */
using DalriZo.Data;
using Microsoft.Data.Sqlite;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;

namespace DalriZo.Services
{
    public class StkSettings
    {
        public int Id { get; set; }
        public string ConsumerKey { get; set; } = "";
        public string ConsumerSecret { get; set; } = "";
        public string ShortCode { get; set; } = "";
        public string PassKey { get; set; } = "";
        public string CallbackUrl { get; set; } = "";
        public string StoreNumber { get; set; } = "";
        public string Mode { get; set; } = "TILL"; // TILL/PAYBILL
        public bool IsEnabled { get; set; }
    }

    public static class StkSettingsService
    {
        // GET SETTINGS
        public static StkSettings? GetSettings()
        {
            using var conn = Database.GetConnection();
            var cmd = conn.CreateCommand();
            // Columns are read by index: ConsumerKey through Mode sit at positions 1 to 7 and
            // IsEnabled at 8. A NULL text column makes GetString throw.
            cmd.CommandText = "SELECT * FROM StkSettings LIMIT 1";

            using var reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                return new StkSettings
                {
                    Id = reader.GetInt32(0),
                    ConsumerKey = reader.GetString(1),
                    ConsumerSecret = reader.GetString(2),
                    ShortCode = reader.GetString(3),
                    PassKey = reader.GetString(4),
                    CallbackUrl = reader.GetString(5),
                    StoreNumber = reader.GetString(6),
                    Mode = reader.GetString(7),
                    IsEnabled = reader.GetInt32(8) == 1
                };
            }
            return null;
        }

        // CHECK CONFIG
        public static bool IsConfigured()
        {
            var s = GetSettings();
            // Both a missing row and a disabled row count as not configured.
            return s != null && s.IsEnabled;
        }

        // SAVE SETTINGS
        public static void SaveSettings(StkSettings settings)
        {
            using var conn = Database.GetConnection();

            // Deleting before the insert keeps the table at one row; the new row gets a
            // database-assigned Id.
            var deleteCmd = conn.CreateCommand();
            deleteCmd.CommandText = "DELETE FROM StkSettings";
            deleteCmd.ExecuteNonQuery();

            var cmd = conn.CreateCommand();
            cmd.CommandText = @"
    INSERT INTO StkSettings 
    (ConsumerKey, ConsumerSecret, ShortCode, PassKey, CallbackUrl, StoreNumber, Mode, IsEnabled)
    VALUES (@ConsumerKey, @ConsumerSecret, @ShortCode, @PassKey, @CallbackUrl, @StoreNumber, @Mode, @IsEnabled)
";

            cmd.Parameters.AddWithValue("@ConsumerKey", settings.ConsumerKey);
            cmd.Parameters.AddWithValue("@ConsumerSecret", settings.ConsumerSecret);
            cmd.Parameters.AddWithValue("@ShortCode", settings.ShortCode);
            cmd.Parameters.AddWithValue("@PassKey", settings.PassKey);
            cmd.Parameters.AddWithValue("@CallbackUrl", settings.CallbackUrl);
            cmd.Parameters.AddWithValue("@StoreNumber", settings.StoreNumber);
            cmd.Parameters.AddWithValue("@Mode", settings.Mode);
            cmd.Parameters.AddWithValue("@IsEnabled", settings.IsEnabled ? 1 : 0);

            cmd.ExecuteNonQuery();
        }
    }

    public static class StkService
    {
        /// <summary>
        /// One client is reused for every token, push and query request rather than being created
        /// per call.
        /// </summary>
        private static readonly HttpClient client = new();

        public static async Task<string?> SendStkPush(string phone, decimal amount, StkSettings settings)
        {
            try
            {
                // A new token is requested for each push; if none comes back, the method returns
                // null before sending anything.
                var token = await GetAccessToken(settings);
                if (string.IsNullOrEmpty(token)) return null;

                // Local clock time as 14 digits from year to second. The same string is sent as
                // Timestamp and built into the password, so the two always match.
                var timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                // The password is the Base64 of the UTF-8 bytes of StoreNumber, PassKey and
                // timestamp joined with no separators.
                var passwordRaw = settings.StoreNumber + settings.PassKey + timestamp;
                var password = Convert.ToBase64String(
                    Encoding.UTF8.GetBytes(passwordRaw));

                // StoreNumber is sent as BusinessShortCode and ShortCode as PartyB, and the phone
                // number is used both as PartyA and as the number to prompt. The (int) cast
                // truncates, so 99.99 is sent as 99. A blank CallbackUrl falls back to a fixed URL
                // written in the code.
                var request = new
                {
                    BusinessShortCode = settings.StoreNumber,
                    Password = password,
                    Timestamp = timestamp,
                    TransactionType = "CustomerBuyGoodsOnline",
                    Amount = (int)amount,
                    PartyA = phone,
                    PartyB = settings.ShortCode,
                    PhoneNumber = phone,
                    CallBackURL = string.IsNullOrWhiteSpace(settings.CallbackUrl)
                        ? "https://example.com/callback"
                        : settings.CallbackUrl,
                    AccountReference = "POS Payment",
                    TransactionDesc = "Payment"
                };

                string json = JsonSerializer.Serialize(request);

                var httpRequest = new HttpRequestMessage(
                    HttpMethod.Post,
                    Properties.Settings.Default.MpesaBaseUrl + "mpesa/stkpush/v1/processrequest");

                httpRequest.Headers.Authorization =
                    new AuthenticationHeaderValue("Bearer", token);

                httpRequest.Content =
                    new StringContent(json,
                        Encoding.UTF8,
                        "application/json");

                // Any non-success HTTP status returns null without reading the body's fields.
                var response = await client.SendAsync(httpRequest);
                var responseBody = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                    return null;

                // Property lookups below are case-sensitive, and the parsed document is disposed
                // when the try block ends.
                using var doc = JsonDocument.Parse(responseBody);
                var root = doc.RootElement;

                // Safaricom returns CheckoutRequestID + ResponseCode on acceptance
                if (!root.TryGetProperty("CheckoutRequestID", out var checkoutIdProp))
                    return null;

                // The ID is returned only when ResponseCode is also present and equals "0";
                // otherwise the result is null. A non-string CheckoutRequestID makes GetString
                // throw, which the catch also turns into null.
                string checkoutId = checkoutIdProp.GetString()!;

                if (root.TryGetProperty("ResponseCode", out var respCode))
                {
                    // ResponseCode "0" = accepted for processing
                    if (respCode.GetString() == "0")
                        return checkoutId;
                }

                return null;
            }
            catch
            {
                // Every failure, whether network, JSON or a cast overflow on a very large amount,
                // becomes the same null, so callers get no detail.
                return null;
            }
        }

        // ================= ACCESS TOKEN =================

        private static async Task<string?> GetAccessToken(StkSettings settings)
        {
            try
            {
                // Basic credentials are the Base64 of "ConsumerKey:ConsumerSecret".
                var credentials = Convert.ToBase64String(
                    Encoding.UTF8.GetBytes(settings.ConsumerKey + ":" + settings.ConsumerSecret));

                var request = new HttpRequestMessage(
                    HttpMethod.Get,
                    Properties.Settings.Default.MpesaBaseUrl + "oauth/v1/generate?grant_type=client_credentials");

                request.Headers.Authorization =
                    new AuthenticationHeaderValue("Basic", credentials);

                // The HTTP status is not checked; an error body without access_token makes
                // GetProperty throw, and the catch turns that into null.
                var response = await client.SendAsync(request);
                string body = await response.Content.ReadAsStringAsync();

                using var doc = JsonDocument.Parse(body);

                return doc.RootElement
                    .GetProperty("access_token")
                    .GetString();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Always returns one of three strings: "SUCCESS", "PENDING" or "FAILED".
        /// </summary>
        public static async Task<string> CheckStkStatus(string checkoutRequestId, StkSettings settings)
        {
            try
            {
                var token = await GetAccessToken(settings);
                if (string.IsNullOrEmpty(token)) return "FAILED";

                // A fresh timestamp and password are built for each query, using the same formula
                // as SendStkPush.
                var timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                var passwordRaw = settings.StoreNumber + settings.PassKey + timestamp;
                var password = Convert.ToBase64String(Encoding.UTF8.GetBytes(passwordRaw));

                var request = new
                {
                    BusinessShortCode = settings.StoreNumber,
                    Password = password,
                    Timestamp = timestamp,
                    CheckoutRequestID = checkoutRequestId
                };

                string json = System.Text.Json.JsonSerializer.Serialize(request);

                var httpRequest = new HttpRequestMessage(
                    HttpMethod.Post,
                    Properties.Settings.Default.MpesaBaseUrl + "mpesa/stkpushquery/v1/query");

                httpRequest.Headers.Authorization =
                    new AuthenticationHeaderValue("Bearer", token);

                httpRequest.Content =
                    new StringContent(json, Encoding.UTF8, "application/json");

                var response = await client.SendAsync(httpRequest);
                string responseBody = await response.Content.ReadAsStringAsync();

                // "FAILED" is returned when no token is obtained, the HTTP status is not a
                // success, ResultCode is missing, or ResultCode is a final failure code.
                if (!response.IsSuccessStatusCode)
                    return "FAILED";

                using var doc = JsonDocument.Parse(responseBody);

                var root = doc.RootElement;

                if (!root.TryGetProperty("ResultCode", out var resultCodeProp))
                    return "FAILED";

                // ToString gives the raw text whether ResultCode arrives as a JSON number or a
                // string, so 0 and "0" both compare equal to "0".
                string resultCodeStr = resultCodeProp.ToString();

                // Only "0" yields "SUCCESS"; 1032 and 1037 yield "PENDING" and every other code
                // yields "FAILED".
                if (resultCodeStr == "0")
                    return "SUCCESS";

                // Common pending/timeout codes
                if (resultCodeStr == "1032" || resultCodeStr == "1037")
                    return "PENDING";

                // Any other failure (cancelled, insufficient funds, wrong PIN, etc.)
                return "FAILED";
            }
            catch
            {
                // Exceptions become "PENDING" here, unlike the null returned by SendStkPush, so a
                // caller that keeps polling while the result is pending will continue through
                // network errors.
                return "PENDING";
            }
        }
    }
}
