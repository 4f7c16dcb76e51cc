/*
 * Stores the last payment date as JSON through the platform ISaveAndLoad service, in a file named
 * from ModelName. Get returns a fresh Payment with DateTime.MinValue when the file is blank.
 * Delete writes an empty file.
 */
using System;
using Newtonsoft.Json;
using Common;

namespace HeadMaster
{
	public class Payment
	{
		public static string ModelName = "payment";
		private static ISaveAndLoad _textFile = Xamarin.Forms.DependencyService.Get<ISaveAndLoad>();

		public DateTime LastPaymentDate {get;set;}

		public Payment () {
			LastPaymentDate = DateTime.MinValue;
		}

		public void Save () {
			Save<Payment> (Payment.ModelName, this);
		}

		public static Payment Get () {
			return Load<Payment> (Payment.ModelName) ?? new Payment ();
		}

		public static void Delete(){
			Save<Payment> (Payment.ModelName, null);
		}

		private static T Load<T>(String key){
			// The key "payment" gives the file name "headmaster_payment.json".
			var filename = String.Format("headmaster_{0}.json", key);
			String text = _textFile.LoadText(filename); 


			if (String.IsNullOrWhiteSpace (text)) {
				return default(T);
			}

			return JsonConvert.DeserializeObject<T>(text);
		}

		private static void Save<T>(String key, T value){
			var filename = String.Format("headmaster_{0}.json", key);

			// Writing an empty string makes the next Load see blank text and return default.
			if (value == null) {
				_textFile.SaveText(filename, string.Empty);
				return;
			}


			var serialized = JsonConvert.SerializeObject (value);
			_textFile.SaveText (filename, serialized);
		}
	}
}
