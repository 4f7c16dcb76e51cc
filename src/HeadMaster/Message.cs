using System;
using Xamarin.Forms;

namespace HeadMaster
{
	public class Message
	{
		private string msg;

		public Message(string message)
		{
			msg = message;
		}

		public void Send(){
			MessagingCenter.Send (this, msg);
		}

		/// <summary>
		/// The handler is registered against source, so Unsubscribe is passed the same source.
		/// </summary>
		public void Subscribe(Object source, Action callback){
			MessagingCenter.Subscribe<Message>(source, msg, i =>
				{
					callback();
				}, this);  
		}

		public void Unsubscribe(Object subscriber){
			MessagingCenter.Unsubscribe<Message> (subscriber, msg);
		}
	}
}
