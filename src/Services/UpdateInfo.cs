/*
 * Holds an update's version and url, both empty strings until set.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows.Forms;

namespace DalriZo.Services
{
    public class UpdateInfo
    {
        public string version { get; set; } = "";
        public string url { get; set; } = "";
    }
}
