/*
 * What the program's web API sends and takes: application info, the till's reported parameters
 * and surveys.
 */
using System;
using System.Collections.Generic;

namespace HizliSatis.Core.Api.Dto {
    public class ApplicationDto {
        /// <summary>The latest released file version, e.g. "1.0.0.0".</summary>
        public string CurrentVersion { get; set; }
    }

    /// <summary>The till's settings as reported to the web API after sign-in.</summary>
    public class CustomerParameterDto {
        public string CompanyCode { get; set; }
        public string TaxNumber { get; set; }
        public string MakineId { get; set; }
        public DateTime RecordDate { get; set; }
        public string Versiyon { get; set; }
        public string ProgramVersiyonu { get; set; }
        public string YazarkasaTipi { get; set; }
        public string TeraziModeli { get; set; }
        public string DisplayModeli { get; set; }
        public string EvrakSonlandirmaTipi { get; set; }
        public string IadeIslemTipi { get; set; }
        public string EArsivSerisi { get; set; }
        public string ProjeKodu { get; set; }
        public string SrmMerkezi { get; set; }
        public decimal FisLimiti { get; set; }
        public bool BilgiFisiYazdirmaSorgu { get; set; }
        public bool CariKayitYapar { get; set; }
        public bool CekmeceAcilsin { get; set; }
        public bool DepoStokDurumu { get; set; }
        public bool EvrakAciklamaGirilsin { get; set; }
        public bool KampanyaGösterme { get; set; }
        public bool OtomatikSayfaBoyutlama { get; set; }
        public bool SatirBirlesirilsin { get; set; }
    }

    /// <summary>A survey offered to the tills of one program version.</summary>
    public class SurveyDto {
        public int Id { get; set; }
        public string Title { get; set; }
        public List<SurveyQuestionDto> Questions { get; set; } = new List<SurveyQuestionDto>();
    }

    public class SurveyQuestionDto {
        public int Id { get; set; }
        public string Text { get; set; }
        public List<string> Options { get; set; } = new List<string>();
    }

    /// <summary>This till's answer state for a survey: 2 completed, 1 closed (asked again).</summary>
    public class CustomerSurveyAnswerDto {
        public int Status { get; set; }
    }
}
