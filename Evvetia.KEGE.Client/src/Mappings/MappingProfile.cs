/*
 * AutoMapper profile with two maps: CSP provider details into SelectedCspContainer, and answer
 * dumps into AnswerTableDto rows.
 */
using AutoMapper;

using Evvetia.Crypto.Interfaces;
using Evvetia.Kege.Datasource.Data;

namespace Evvetia.KEGE.Client.Mappings
{
    class MappingProfile : Profile
    {
        public MappingProfile()
        {
            // Copies Container, Provider and ProviderNumber one member at a time from the
            // interface.
            CreateMap<ICspProvider, SelectedCspContainer>()
                .ForMember(d => d.Container, o => o.MapFrom(s => s.Container))
                .ForMember(d => d.Provider, o => o.MapFrom(s => s.Provider))
                .ForMember(d => d.ProviderNumber, o => o.MapFrom(s => s.ProviderNumber));

            // Destination members with inaccessible setters are skipped. HasAnswer is true for any
            // AnswerTimestamp other than -1, and Answer comes from GetAnswer().
            CreateMap<AnswersDump, Wizard.Controls.AnswerTableDto>()
                .IgnoreAllPropertiesWithAnInaccessibleSetter()
                .ForMember(d => d.Answer, o => o.MapFrom(s => s.GetAnswer()))
                .ForMember(d => d.Number, o => o.MapFrom(s => s.QuestionNumber))
                .ForMember(d => d.HasAnswer, o => o.MapFrom(s => s.AnswerTimestamp != -1))
                .ForMember(d => d.Answertype, o => o.MapFrom(s => s.Answertype))
                ;
        }



    }
}
