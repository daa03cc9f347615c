/*
 * Looks up display text by id in the assembly's embedded US string resources, which are loaded on
 * the first call.
 */
using System;
using System.Resources;
using System.Reflection;

namespace PocketBackup{
   public class TextBuilder{
      static ResourceManager rm;
      public static String GetText(String id){
         if(rm==null){
            rm = new ResourceManager("PocketBackup.TextResourcesUS", Assembly.GetExecutingAssembly());
         }
         String text = rm.GetString(id);
         // A missing id returns the id itself, so callers never get null.
         if(text==null){
            text = id;
         }
         return text;
      }
   }
}
