/*
 * Repeatedly checks for an active network connection through a WorkerProcessor and raises OnKill
 * each time one is found. Run replaces the processor and starts a circular process around RunPing,
 * and Kill stops it if it is in progress.
 */
using System;
using System.Net.NetworkInformation;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Services;

namespace Evvetia.KEGE.Client.Services
{
    public class PingService : IPingService
    {
        #region Fields

        private readonly ILogger _logger;

        #endregion
        #region Events

        /// <summary>
        /// Starts with an empty handler, so it can be raised with no subscribers.
        /// </summary>
        public event Action OnKill = () => { };

        #endregion

        #region Fields

        /// <summary>
        /// Created up front, so Kill called before Run still has a processor to query.
        /// </summary>
        private Evvetia.Common.Services.WorkerProcessor _processor = new Evvetia.Common.Services.WorkerProcessor();

        #endregion
        #region ctor

        public PingService(ILogger logger)
        {
            _logger = logger;
        }

        #endregion
        #region Methods



        private void RunPing()
        {
            // OnKill is raised on every pass that detects a connection, not just the first.
            if(DetectInternet())
                OnKill();
        }

        #endregion

        #region IPingService Members

        /// <summary>
        /// Any exception while stopping is swallowed.
        /// </summary>
        public void Kill()
        {
            try
            {
                if (_processor.InProgress)
                {
                    _processor.BreakProcess();
                }
            }
            catch
            {

            }
        }

        public void Run()
        {
            try
            {
                // Each Run creates a new processor; the previous one is not stopped here.
                _processor = new Evvetia.Common.Services.WorkerProcessor();
                _processor.RunCircleProcess(new WorkerCircleProcessorArg(RunPing, 30, true));
            }
            catch (Exception ex)
            {
                _logger.Error(ex, true);
            }
        }

        public bool DetectInternet()
        {
            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (var gatewayInfo in n.GetIPProperties().GatewayAddresses)
                {
                    if (gatewayInfo.Address.ToString() != "0.0.0.0")
                    {
                        // The status enum is compared by its name, ignoring case.
                        if (n.OperationalStatus.ToString().Equals("Up", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Speed is divided by 1000000 with integer truncation, and "#,000"
                            // pads to three digits. So 10000000 logs "010" and 1000000000 logs
                            // "1,000" with the culture's group separator.
                            _logger.Info("Найдено сетевое подключение:" + Environment.NewLine +
                                         "Наименование: " + n.Description + Environment.NewLine +
                                         "Статус: " + n.OperationalStatus.ToString() + Environment.NewLine +
                                         "Скорость: " + (n.Speed / 1000000).ToString("#,000") + " Mbps");
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion
    }
}
