/*
 * Keeps a fixed table of categories as one semicolon-separated string of id,name pairs.
 * GetCategories lists the names in table order for display, and GetSeletectedCategory maps a
 * position in that order back to its numeric id. Both methods split the same string in the same
 * way, so a display position and a raw array position refer to the same entry.
 */
using System;

namespace DaldaZa
{
    public class ntpagesClass
    {
        public int GetSeletectedCategory(int selectedItemIndex)
        {
            string[] Categories = theCategories();
            int result = 0;
            // Example: index 0 reads "6,Acupressure" and returns 6. Text before the comma that is
            // not an integer gives 0, and an index past the last entry throws
            // IndexOutOfRangeException.
            int.TryParse(Categories[selectedItemIndex].Split(',')[0], out result);
            return result;
        }

        public System.Collections.ArrayList GetCategories()
        {
            System.Collections.ArrayList result = new System.Collections.ArrayList();
            foreach (string element in theCategories())
            {
                string[] splitted = element.Split(',');
                // The table has no trailing semicolon and every entry has exactly one comma, so
                // all entries pass this check. Display positions therefore equal raw array
                // positions.
                if (splitted.Length == 2)
                {
                    result.Add(splitted[1].Trim());
                }
            }
            return result;
        }
        private string[] theCategories()
        {
            // The string is split across two literals in the middle of the 16,Ayurveda entry.
            // Concatenation joins it back before the split, so that entry parses like the others.
            return ("6,Acupressure;3,Acupuncture;13,Alexander Technique;77,Allergy Testing / Treatments;60,Animal Therapy;15,Aromatherapy;116,Art Therapy;16," +
    "Ayurveda;78,Beauty Therapy (Holistic);117,Biofeedback;119,Biomesotherapy;17,Body Harmony®;18,Bowen Therapy;83,Brain Gym®;94,Breathwork;88,Buteyko Breathing Technique;64,Chiropractic;81,Colonic Irrigation;21,Colour Therapy;95,Core Energetics;59,Counselling;23,Craniosacral Therapy;24,Crystal Therapy;118,Cupping;93,Day Spas;105,Dietitian;103,Dorn Therapy;113,Doulas;79,Ear Candling;48,EFT (Emotional Freedom Techniques);26,Energy Healing;85,Exercise Physiology;47,Feldenkrais Method;65,Feng Shui;76,Flower Essences;27,Hellerwork;28,Herbal Medicine;70,Holistic Doctor;31,Homoeopathy;123,Hypnobirthing;10,Hypnotherapy;32,Iridology;33,Kinesiology;14,Kinesiology - Applied;61,Kinesiology - Educational;72,Kinesiology - SFEF;97,Laser Therapy;67,Life Coaching;122,Live Blood Analysis;58,Lymphatic Drainage;34,Magnetic Field Therapy;19,Massage - Chinese;22,Massage - Connective Tissue;73,Massage - Corporate / Workplace;25,Massage - Deep Tissue;82,Massage - Hawaiian;99,Massage - Indian Head;75,Massage - Infant;80,Massage - Mobile Service;66,Massage - Pregnancy;8,Massage - Remedial;53,Massage - Sports;84,Massage - Stone Therapy;44,Massage - Swedish / Relaxation;46,Massage - Thai;55,Meditation;120,Men's Health;35,Myofascial Release Therapy;49,Myopractic;69,Myotherapy;57,Natural Fertility Management;5,Naturopathy;71,Neuro Linguistic Programming;36,Nutrition;37,Osteopathy;38,Personal Training;90,Physiotherapy;39,Pilates;98,Podiatry;62,Polarity Therapy;92,Pranic Healing;91,Psychotherapy;115,Qi Gong;86,Reconnective Healing;40,Reflexology;41,Reiki;42,Remedial Therapies;43,Rolfing® or SI;1,Shiatsu;89,Sound Therapy;68,Spiritual Healing;50,Sports Injury Therapy;45,Tai Chi;104,Theta Healing;56,Thought Field Therapy;114,Time Line Therapy®;54,Touch for Health;20,Traditional Chinese Medicine (TCM);74,Trigger Point Therapy;87,Weight Loss;96,Women's Health;4,Yoga - All;109,Yoga - Anusara;102,Yoga - Ashtanga;106,Yoga - Bikram;107,Yoga - Corporate;108,Yoga - Hatha;100,Yoga - Iyengar;101,Yoga - Kundalini;110,Yoga - Pregnancy;112,Yoga - Raja;121,Yoga - Satyananda;111,Yoga - Vinyasa").Split(';');
        
        }
    }
}
