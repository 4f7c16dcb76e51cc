/*
 * Events feed page. ParseFeed returns FeedService.Events() from a worker task, and the base class
 * handles loading and grouping.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Xamarin.Forms;
using HeadMaster.Models;
using HeadMaster.Core.Services;
using Common;

namespace HeadMaster.ViewModels
{
	public class EventsViewModel : BaseFeedViewModel
	{
		public EventsViewModel() { }

		protected async override Task<List<FeedItem>> ParseFeed()
		{
			return await Task.Run(() => { return FeedService.Events(); });
		}
	}
}
