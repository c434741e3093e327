/*
 * Run and Kill control the service, OnKill fires when it is killed, and DetectInternet reports
 * connectivity.
 */
using System;
using System.Net.NetworkInformation;

namespace Evvetia.KEGE.Client.Services
{
    public interface IPingService
    {
        void Kill();

        void Run();

        event Action OnKill;

        bool DetectInternet();
    }
}
