/*
 * AutoMapper value resolver that turns the view model's attack-card exclusion flag into an
 * AttackOption: None when the flag is set and Any otherwise.
 */
using AutoMapper;
using TantoCuore.Models;
using TantoCuoreRandomizer.ViewModels;

namespace TantoCuoreRandomizer.ValueResolvers
{
    public class AttackResolver : IValueResolver<MainPageViewModel, TantoCuoreGameSettings, AttackOption>
    {
        public AttackOption Resolve(MainPageViewModel source, TantoCuoreGameSettings destination, AttackOption member, ResolutionContext context)
        {
            if(source.ExcludeAttackCards)
            {
                return AttackOption.None;
            }
            return AttackOption.Any;
        }
    }
}
