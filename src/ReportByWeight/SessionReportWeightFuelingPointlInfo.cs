namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.ReportByWeight
{
  using System;

  using JetBrains.Annotations;

  /// <summary>
  /// Элемент информации о статистики по точке заправки
  /// </summary>
  public class SessionReportWeightFuelingPointlInfo
  {
    /// <summary>
    /// A rate, not a percent: 0.0015 is 0.15%, applied directly to consumed volume.
    /// </summary>
    private const decimal DefaultMagnitudeOfErrorPercent = 0.0015m;

    #region Данные из отчета

    /// <summary>
    /// Идентификатор резервуара информации о точек ТРК
    /// </summary>
    public Guid VesselId { get; set; }

    /// <summary>
    /// Номер ТРК
    /// </summary>
    public int FuellingPointNumber { get; set; }

    /// <summary>
    /// Исходный счетчик на точке ТРК (куб. метры)
    /// </summary>
    [CanBeNull]
    public decimal? FuellingPointInitialCounter { get; set; }

    /// <summary>
    /// Конечный счетчик на точке ТРК (куб. метры)
    /// </summary>
    [CanBeNull]
    public decimal? FuellingPointFinalCounter { get; set; }

    /// <summary>
    /// Технологический слив (литры)
    /// </summary>
    public decimal TechnicalFuelStrait { get; set; }
     
    #endregion

    #region Локальные поля

    /// <summary>
    /// Фактически израсходованный объем (литры)
    /// </summary>
    [CanBeNull]
    public decimal? PetrolExpenceVolume { get; set; }
    /// <summary>
    /// Величина допустимой погрешности (в процентах)
    /// </summary>
    [CanBeNull]
    public decimal? MagnitudeOfErrorPercent { get; set; } = DefaultMagnitudeOfErrorPercent;
    /// <summary>
    /// Величина допустимой погрешности (литры)
    /// </summary>
    [CanBeNull]
    public decimal? MagnitudeOfErrorVolume { get; set; }

    #endregion
  }
}
