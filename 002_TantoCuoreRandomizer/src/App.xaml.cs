using AutoMapper;
using Prism;
using Prism.Ioc;
using TantoCuore.Models;
using TantoCuoreRandomizer.ValueResolvers;
using TantoCuoreRandomizer.ViewModels;
using TantoCuoreRandomizer.Views;
using Xamarin.Forms;

namespace TantoCuoreRandomizer
{
    public partial class App : PrismApplication
    {
        /// <summary>
        /// The static Mapper takes its configuration once per process, so every App shares it.
        /// </summary>
        static App()
        {
            Mapper.Initialize(config => config.CreateMap<MainPageViewModel, TantoCuoreGameSettings>()
                .ForMember(settings => settings.AttackChoice, option => option.MapFrom<AttackResolver>()));
        }

        /// <summary>
        /// Phones start on the form inside a navigation page; tablets and desktops, as BuildTown
        /// tells them apart, on the form beside the game page.
        /// </summary>
        protected override async void OnInitialized()
        {
            InitializeComponent();

            if (Device.Idiom == TargetIdiom.Tablet || Device.Idiom == TargetIdiom.Desktop)
            {
                await NavigationService.NavigateAsync("MainPageTablet/NavigationPage/GamePage");
            }
            else
            {
                await NavigationService.NavigateAsync("NavigationPage/MainPage");
            }
        }

        /// <summary>
        /// The form inside MainPageTablet binds to MainPageViewModel's members.
        /// </summary>
        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<NavigationPage>();
            containerRegistry.RegisterForNavigation<MainPage>();
            containerRegistry.RegisterForNavigation<GamePage>();
            containerRegistry.RegisterForNavigation<MainPageTablet, MainPageViewModel>();
        }
    }
}
