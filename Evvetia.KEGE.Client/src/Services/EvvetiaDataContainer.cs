using Evvetia.Entities.Entity;
using Evvetia.Integrations;
using Evvetia.KEGE.Client.Core.Loggers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evvetia.KEGE.Client.Services
{
    /// <summary>
    /// Контейнер кимов и вариантов
    /// </summary>
    public class EvvetiaDataContainer
    {
        private readonly List<VoiceEvvetiaItem> _evvetiaCollection = new List<VoiceEvvetiaItem>();

        public EvvetiaDataSelected SelectedVariant { get; private set; }

        /// <summary>
        /// Сброс
        /// </summary>
        public void Clear()
        {
            _evvetiaCollection.Clear();
            SelectedVariant = null;
        }

        /// <summary>
        /// Добавление КИМ
        /// </summary>
        public void Add(VoiceEvvetiaItem kimobj)
        {
            _evvetiaCollection.Add(kimobj);
        }

        /// <summary>
        /// Нет ни одного КИМ
        /// </summary>
        public bool IsEmpty => Count == 0;

        /// <summary>
        /// Кол-во КИМов
        /// </summary>
        public int Count => _evvetiaCollection.Count;

        /// <summary>
        /// Поиск варианта по регистрационному номеру бланка регистрации
        /// </summary>
        /// <param name="registrationNumber">номер бланка регистрации</param>
        /// <param name="regionCode">код региона</param>
        /// <param name="subjectCode">код предмета</param>
        /// <param name="date">код даты проведения экзамена</param>
        public IVoiceEvvetiaRegistration FindVariant(string registrationNumber, int regionCode, int subjectCode, DateTime date, int waveCode, bool startAgain)
        {
            var sesionRegionCodes = new int[] {regionCode};
            var sessionDates =  new DateTime[] {date.Date};
            // For waves above 90 region codes from all loaded packages are allowed, but neither
            // the region nor the date arrays are used by the lookup below.
            if (waveCode > 90)
            {
                sesionRegionCodes = _evvetiaCollection.Select(x => x.Region).ToArray(); // для тренировочного варианта не учитывается код региона
            }
            
            // Matches only by registration number; the first package containing it wins if
            // duplicates exist.
            var result = _evvetiaCollection.FirstOrDefault(x => x.RegistrationNumbers.Any(z => z.RegistrationNumber == registrationNumber));

            if (result == null)
                return null;
            
            // Replaces any earlier selection; on no match the previous selection is kept.
            SelectedVariant = new EvvetiaDataSelected(result, registrationNumber, startAgain, Events.GetAuditoriumInfo().TableMode);
            return SelectedVariant.EvvetiaRegistration;
        }
        public IEnumerable<VoiceEvvetiaItem> VoiceEvvetiaItems => _evvetiaCollection;
    }
}
