using com.pelnerix.omg.data;

namespace Assets.Code.Game.Extensions
{
    public static class TutorialStepExtensions
    {
        /// <summary>
        /// True once the three tutorial matches are over (step Tuto3Complete or later): the
        /// player then starts from the main menu instead of the tutorial menu.
        /// </summary>
        public static bool IsAfterMatchTutorial(this TutorialStep step)
        {
            return step >= TutorialStep.Tuto3Complete;
        }
    }
}
