/*
 * Model for the FAQ widget's view: module view data plus the loaded question-answer list.
 */
using GALREVAN.Framework.MvcModules;
using GALREVAN.Dictionary.Entities;
using System.Collections.Generic;
namespace GALREVAN.OPACModules.LibraryFAQs.Models;
public class FAQsViewModel : ModuleViewModel  {
    public List<QuestionAnswer> FAQs { get; set; }
}
