using System.ComponentModel;

namespace DaldaZa
{
    /// <summary>
    /// The background worker the merge, search and replace jobs run on.
    /// </summary>
    public class BackgroundWorkerEx : BackgroundWorker
    {
    }
}
