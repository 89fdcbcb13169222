/*
 * Static text helpers. The colour functions wrap text in rich-text color tags, price groups digits
 * with the current culture's currency group separator, and formatLargeCurrency turns a grouped
 * price into a short form with one optional decimal and a k, m or b style suffix.
 */
using UnityEngine;
using System.Globalization;
public class TT : MonoBehaviour {
	
	public static string startTag = "<color=";
	public static string endStartTag = ">";
	public static string closeTag = "</color>";
	
	public static string blue(string inString){
		return startTag+"#DFC960"+endStartTag+inString+closeTag;
	}
	
	public static string grey(string inString){
		return startTag+"#666666"+endStartTag+inString+closeTag;
	}
	
	public static string green(string inString){
		return startTag+"#40EE40"+endStartTag+inString+closeTag;
	}
	
	public static string red(string inString){
		return startTag+"#F83636"+endStartTag+inString+closeTag;
	}
	
	/// <summary>
	/// Groups digits in threes from the right using the culture's currency separator. Example:
	/// 1234567 becomes "1,234,567". The minus sign is kept in front, so -1234 becomes "-1,234".
	/// </summary>
	public static string price(int inVal){
		
		string groupSeparator = CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator;
		
        string input = inVal.ToString();
		
        string final = string.Empty;

        for (int i = input.Length - 1; i >= 0; i--) {
            final = input[i] + final;
            // (input.Length - i) counts the digits placed so far. No separator goes before the
            // first character or directly after a minus, so -123456 gives "-123,456" rather than
            // "-,123,456".
            if (((input.Length - i) % 3) == 0 && (i > 0) && input[i - 1] != '-')
                final = groupSeparator + final;
        }
		
        return final;
	}
	
	public static string formatLargeCurrency(int inVal){
		
        string number = TT.price(inVal);
        string groupSeparator = CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator;
        string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
		
        // Each group becomes one part, so the part count picks the suffix. For 1234567 the parts
        // are 1, 234 and 567, which gives "1", the decimal separator, "2" and "m". A zero first
        // digit drops the decimal, so 1050 gives "1k", and values under 1000 come back unchanged.
        string[] parts = number.Split(groupSeparator[0]);
        if (parts.Length > 1) {
            string returnString = parts[0];
			
            if (parts[1][0].ToString() != "0") {
                returnString += decimalSeparator + parts[1][0];
            }
			
            string postfix = "bazillions";
			
            switch (parts.Length) {
                case 2:
                postfix = "k";
                break;
                case 3:
                postfix = "m";
                break;
                case 4:
                postfix = "b";
                break;
                case 5:
                postfix = "t";
                break;
                case 6:
                postfix = "q";
                break;
            }

            returnString += postfix;
			
            return returnString;
        }
		
        return number;
		
	}
	
	public static void testNumberFormat(){
	}
}
