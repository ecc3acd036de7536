/*
 * Builds one Autofac container on first access to Instance; it maps service interfaces to
 * implementations, and all Resolve calls share it. The fiscal cash register implementation is
 * chosen once from settings, so a changed register type takes effect only in a new process.
 */
using System;
using Autofac;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Helper;
using HizliSatis.Core.Logging;
using HizliSatis.Service;
using HizliSatis.Service.Interfaces;

namespace HizliSatis {

    public class IocBuilder {

        IContainer container;

        /// <summary>
        /// Lazy&lt;T&gt; in its default thread-safe mode runs the constructor at most once, even if
        /// several threads read Instance together.
        /// </summary>
        static readonly Lazy<IocBuilder> lazy = new Lazy<IocBuilder>(() => { return new IocBuilder(); });

        public static IocBuilder Instance { get { return lazy.Value; } }

        /// <summary>
        /// SettingsManager.AppSettings must be readable by the time Instance is first read.
        /// </summary>
        private IocBuilder() {

            var builder = new ContainerBuilder();

            // Registrations without a lifetime call give a new instance on every Resolve; the
            // logger and register service below are shared instead.
            builder.RegisterType<DataService>().As<IDataService>();
            builder.RegisterType<ApiSyncService>().As<ISyncService>();
            builder.RegisterType<UnitOfWork>().As<IUnitOfWork>();
            builder.RegisterType<PromotionService>().As<IPromotionService>();
            builder.RegisterType<LogService>().As<ILogService>();
            builder.RegisterType<ApiService>().As<IApiService>();
            builder.RegisterType<HizliSatisApiService>().As<IHizliSatisApiService>();
            // Open generic: resolving ILoggerService<X> gives LoggerService<X>, one shared
            // instance per closed type.
            builder.RegisterGeneric(typeof(LoggerService<>)).As(typeof(ILoggerService<>)).SingleInstance();

            // Exactly one IYazarkasaService is registered: three Hugin models share HuginService,
            // and any unlisted value gets DummyYazarkasaService.
            if (SettingsManager.AppSettings.YazarkasaTipi == YazarkasaTipleri.Ingenico) {
                builder.RegisterType<IngenicoService>().As<IYazarkasaService>().SingleInstance();
            }
            else if (SettingsManager.AppSettings.YazarkasaTipi == YazarkasaTipleri.Hugin) {
                builder.RegisterType<HuginService>().As<IYazarkasaService>().SingleInstance();
            }
            else if (SettingsManager.AppSettings.YazarkasaTipi == YazarkasaTipleri.Hugin_HX10plus_NSR) {
                builder.RegisterType<HuginService>().As<IYazarkasaService>().SingleInstance();
            }
            else if (SettingsManager.AppSettings.YazarkasaTipi == YazarkasaTipleri.Hugin_SK1100) {
                builder.RegisterType<HuginService>().As<IYazarkasaService>().SingleInstance();
            }
            else if (SettingsManager.AppSettings.YazarkasaTipi == YazarkasaTipleri.Profilo) {
                builder.RegisterType<ProfiloService>().As<IYazarkasaService>().SingleInstance();
            }
            else if (SettingsManager.AppSettings.YazarkasaTipi == YazarkasaTipleri.Vera) {
                builder.RegisterType<VeraService>().As<IYazarkasaService>().SingleInstance();
            }
            else if (SettingsManager.AppSettings.YazarkasaTipi == YazarkasaTipleri.Verifone) {
                builder.RegisterType<VerifoneService>().As<IYazarkasaService>().SingleInstance();
            }
            else {
                builder.RegisterType<DummyYazarkasaService>().As<IYazarkasaService>().SingleInstance();
            }

            container = builder.Build();
        }

        /// <summary>
        /// Autofac throws for types not registered in the constructor.
        /// </summary>
        public T Resolve<T>() {
            return container.Resolve<T>();
        }
    }
}
