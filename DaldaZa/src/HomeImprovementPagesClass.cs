/*
 * Holds a fixed category table as one semicolon-separated string of id,name pairs and exposes it
 * in two ways. GetCategories gives the names in table order for display, and GetSeletectedCategory
 * turns a position in that same order back into the numeric id. The two stay aligned because every
 * entry has exactly one comma. A name containing a comma would be dropped from the display list
 * yet still counted by position, which would shift every later mapping.
 */
using System;

namespace DaldaZa
{
    public class HomeImprovementPagesClass
    {
        public int GetSeletectedCategory(int selectedItemIndex)
        {
            string[] Categories = theCategories();
            int result = 0;
            // Example: index 0 reads "48,Air Conditioning", splits at the comma and parses 48. An
            // entry whose first part is not an integer, such as the empty element after the final
            // semicolon, gives 0. An index past the array throws IndexOutOfRangeException.
            int.TryParse(Categories[selectedItemIndex].Split(',')[0], out result);
            return result;
        }

        public System.Collections.ArrayList GetCategories()
        {
            System.Collections.ArrayList result = new System.Collections.ArrayList();
            foreach (string element in theCategories())
            {
                string[] splitted = element.Split(',');
                // Filters out the empty element produced by the trailing semicolon, so the display
                // list has one entry fewer than the raw array. Positions still line up because
                // that element is last.
                if (splitted.Length == 2)
                {
                    result.Add(splitted[1].Trim());
                }
            }
            return result;
        }
        private string[] theCategories()
        {
            // The whole table is concatenated and split again on every call; nothing is stored
            // between calls.
            return ("48,Air Conditioning;145,Antenna Services;99,Appliance Repairs;47,Arborist;1,Architecture;89,Asbestos Removal;" +
"124,Awnings;86,Balustrading;18,Bath & Basin Resurfacing;3,Bathroom;100,Bathroom Accessories;122,Blinds;51,Bricklaying;5,Building;" +
"148,Building Certifiers;56,Building Consultants;43,Building Designer;50,Building Supplies;149,Building Surveyors;4,Cabinet Making;" +
"19,Carpenters;23,Carpet & Upholstery Cleaning;6,Carpet Repair & Laying;125,Carpets;98,Carports;101,Chimney Sweepers;82,Cladding;" +
"93,Cleaning Services - Commercial;65,Cleaning Services - Domestic;102,Concrete Kerbs;143,Concrete Resurfacing;22,Concreting;" +
"123,Curtains;103,Damp Proofing;58,Decking;42,Demolition;66,Doors;41,Drafting;8,Electricians;104,Engineering - Structural;24,Equipment Hire;" +
"76,Excavation;54,Extensions & Additions;25,Fencing;73,Feng Shui;139,Floor Coatings;88,Floor Sanding & Polishing;68,Flyscreens;" +
"105,Frames & Trusses;137,Furniture - Custom Design;136,Furniture - Outdoor;140,Furniture - Retailers;135,Furniture - Second Hand;" +
"91,Furniture Removal;96,Garages;49,Garden Designer;78,Garden Maintenance;120,Garden Ornaments;70,Garden Supplies;1142,Gas Fitters;" +
"128,Gates;106,Gazebo;27,Glass & Glazing;142,Gutter Cleaning;71,Guttering;132,Handrails;55,Handyman;69,Hardware;87,Heating Systems;" +
"60,Home Automation;62,Home Theatre;107,Homewares;108,Hot Water Systems;72,Inspections - Building;92,Inspections - Pest;59,Insulation;" +
"7,Interior Decorating;39,Interior Designer;109,Irrigation Systems;134,Joinery;10,Kitchen;28,Landscape Architecture;2,Landscaping & Gardening;" +
"84,Lawn & Turf;95,Lawn Mowing;110,Lighting;29,Locksmiths;111,Mirrors;63,Nurseries;112,Paint Suppliers;12,Painters;81,Patios;26,Paving;" +
"57,Pergolas;30,Pest Control;31,Plastering & Gyprock®;11,Plumbers;129,Pool Builders;144,Pool Fencing;94,Pool Maintenance;64,Pressure Cleaning;" +
"147,Professional Organisers;75,Rainwater Tanks;46,Rendering;74,Retaining Walls;90,Roof Repairs;13,Roofing;34,Rubbish Removal;126,Rugs;32,Scaffolding;" +
"44,Security;67,Security Screens & Doors;52,Shades & Sails;97,Sheds;146,Shopfitters;113,Shower Screens;40,Skip & Truck Hire;33,Skylights;" +
"130,Spas;121,Splashbacks;114,Stained Glass;61,Staircases;77,Stonemasonry;138,Storage;115,Surveyors;116,Tile Suppliers;35,Tilers;15,Timber Flooring;" +
"37,Tree Felling;117,Upholstery Repair;118,Ventilation;45,Vinyl & Laminate;80,Wallpapering;79,Wardrobes;119,Water Features;53,Waterproofing;" +
"85,Window Cleaning;36,Window Repairs;21,Window Shutters;83,Window Tinting;16,Windows;").Split(';');
        } 
    }
}
