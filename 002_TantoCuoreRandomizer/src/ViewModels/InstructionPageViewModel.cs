/*
 * View model for the instruction page; it holds no state or behaviour.
 */
using Prism.Mvvm;

namespace TantoCuoreRandomizer.ViewModels
{
    public class InstructionPageViewModel : BindableBase
    {
        public InstructionPageViewModel()
        {
        }
    }
}
