/*
 * Creates CafisService instances from the injected delegate and logger, and wraps SDK
 * initialization with fixed release-mode settings. Every GetService call returns a new instance,
 * including the one CafisInitializeAsync initializes.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using JP.Fenmevan.Sppay.Sdk.Constants;
using BRIVAREN.Repositorys;
using BRIVAREN.Services;
using AlnoTec.Logger;
using AlnoTec.Modules;
using AlnoTec.Services;

namespace NorsaRa.Services
{
	public class CafisServiceFactory : ICafisServiceFactory
	{
		ICafisDelegate CafisDelegate_ { get; }
		ICafisLogger CafisLogger_ { get; }

		public CafisServiceFactory(ICafisDelegate cafisDelegate, ICafisLogger cafisLogger)
		{
			CafisDelegate_ = cafisDelegate;
			CafisLogger_ = cafisLogger;
		}

		/**
		 * ﾒﾝﾊﾞｰｽﾞForAndroidのInitialize()をラップした関数
		 */
		public async Task<InitializeResult> CafisInitializeAsync()
		{
			var context = Android.App.Application.Context;
			var mode = CSPSdkMode.Release;
			// Timeouts of 30000 and 60000 with no sleep are converted by ToDictionary into the
			// parameter map InitializeAsync takes.
			var param = new AndroidSdkInternalParams()
			{
				ConnectionTimeout = 30000,
				ReadTimeout = 60000,
				SleepForMillis = 0L
			};

			return await GetService().InitializeAsync(context,mode, param.ToDictionary());
		}

		public ICafisService GetService()
		{
			return new CafisService(CafisDelegate_, CafisLogger_);
		}
	}
}
