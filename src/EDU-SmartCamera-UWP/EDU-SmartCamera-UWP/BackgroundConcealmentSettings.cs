/*
 * Pairs a background concealment mode with a string file path.
 */
namespace MIRIVO.Cross.SmartCamera
{
    public class BackgroundConcealmentSettings
    {
        public BackgroundConcealmentMode bgConcealMode { get; set; }
        public string filePath { get; set; }
    }
}
