/*
 * Base for one ad format; since its fields are static in a generic class, each closed type such as
 * Ad<Banner, IBannerCallback> keeps its own ad unit, flags and callback set. Start registers the
 * component with AdsSettings, which enables or disables it by SDK readiness and provide mode.
 * Enable leads to Fetch, which throttles itself, loads the format's plugins once and asks the
 * subclass to Load while online. Load results reach OnLoaded, which notifies every callback;
 * failure, expiry and close trigger another Fetch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ZalteDor
{
	public abstract class Ad<T, I> : Essential<T> , IAd , IGDPRCallback where T : Ad<T , I> where I : IAdCallback
	{
		private static string adUnit;
		private static bool isEnabled;
		private static bool pluginsLoaded = false;
		protected static bool loaded;
		private static bool waitingForInternetToReload;
		private static bool overflowing = false;

		private static readonly HashSet<IAdCallback> callbacks = new HashSet<IAdCallback>();

		protected override void Awake()
		{
			base.Awake();

			adUnit = GetAdUnit();
		}

		void Start()
		{
			AdsSettings.RegisterAd(this);
		}

		public abstract string GetAdUnit();
		public abstract bool ShouldWorkForProvideMode(ProvideMode provideMode);
		protected static bool CanPlayAds()
		{
			return isEnabled && AdsSettings.IsMoPubReady();
		}
		/// <summary>
		/// Whichever ad handles the initialized event first marks AdsSettings ready; each ad then
		/// enables or disables itself for the current provide mode.
		/// </summary>
		public void OnMoPubInitialized(string message)
		{
			if (AdsSettings.IsMoPubReady() == false)
				AdsSettings.OnMoPubReady(message);

			if (ShouldWorkForProvideMode(AdsSettings.GetProvideMode()))
				Enable();
			else
				Disable();
		}
		public virtual void Enable()
		{
			if (isEnabled == true || AdsSettings.IsMoPubReady() == false)
				return;

			isEnabled = true;
			Fetch();
		}
		public virtual void Disable()
		{
			if (isEnabled == false)
				return;

			isEnabled = false;
			loaded = false;
			
			foreach (I callback in callbacks)
				CallOnNotLoaded(callback);
		}
		protected abstract void Load();
		protected abstract void LoadPlugins();
		public static bool IsLoaded() { return loaded; }
		protected static void Fetch()
		{
			// The overflowing check comes first, so calls during the pause are not counted by
			// Overflow.
			if (CanPlayAds() == false || overflowing == true)
				return;

			if (Overflow() == true)
				return;

			if (pluginsLoaded == false)
			{
				pluginsLoaded = true;
				instance.LoadPlugins();
			}

			// A new request replaces the current ad, so listeners are told it is gone before
			// loading.
			if (loaded)
			{
				loaded = false;

				foreach (I callback in callbacks)
					instance.CallOnNotLoaded(callback);
			}

			// Offline, the request waits until OnInternetStateChanged sees connectivity return and
			// calls Fetch.
			if (Device.HasInternet())
				instance.Load();
			else
				waitingForInternetToReload = true;
		}

		protected override void OnInternetStateChanged(bool hasInternet)
		{
			if (waitingForInternetToReload == false || hasInternet == false)
				return;

			waitingForInternetToReload = false;
			Fetch();
		}
		protected abstract void CallOnLoaded(I callback);
		protected abstract void CallOnNotLoaded(I callback);
		
		public static void RegisterCallback(I callback)
		{
			if (callbacks.Contains(callback) == false)
				callbacks.Add(callback);

			// A late registrant is told at once when an ad is already loaded.
			if (loaded == true)
				instance.CallOnLoaded(callback);
		}
		public static void UnregisterCallback(I callback)
		{
			if (callbacks.Contains(callback) == true)
				callbacks.Remove(callback);
		}
		protected static void OnLoaded(string _adUnit)
		{
			// Handlers receive events for any ad unit, so other units are ignored; a load arriving
			// after Disable is dropped too.
			if (_adUnit != adUnit || CanPlayAds() == false)
				return;
			
			Device.Log(typeof(T).Name + " loaded for ad unit " + adUnit);
			loaded = true;
			
			foreach (I callback in callbacks)
				instance.CallOnLoaded(callback);
		}
		/// <summary>
		/// Failure, expiry and close each retry with Fetch, which Overflow limits when they come
		/// quickly.
		/// </summary>
		protected static void OnFailed(string _adUnit, string error)
		{
			if (_adUnit != adUnit)
				return;
			
			Device.Log(typeof(T).Name + " failed to load for ad unit " + adUnit + " (" + error + ")");
			Fetch();
		}
		protected static void OnExpired(string _adUnit)
		{
			if (_adUnit != adUnit)
				return;
			
			Device.Log(typeof(T).Name + " expired for ad unit " + adUnit);
			Fetch();
		}
		protected static void OnShown(string _adUnit)
		{
			if (_adUnit != adUnit)
				return;
			
			Device.Log(typeof(T).Name + " showing for ad unit " + adUnit);
			Analytics.SendEvent("Ad Shown:" + typeof(T).Name);
		}
		protected static void OnClicked(string _adUnit)
		{
			if (_adUnit != adUnit)
				return;
			
			Device.Log(typeof(T).Name + " clicked for ad unit " + adUnit);
			Analytics.SendEvent("Ad Clicked:" + typeof(T).Name);
		}
		protected static void OnClosed(string _adUnit)
		{
			if (_adUnit != adUnit)
				return;
			
			Device.Log(typeof(T).Name + " closed for ad unit " + adUnit);
			Fetch();
		}

		/// <summary>
		/// Before the SDK is ready the change is skipped; AdsSettings.OnMoPubReady applies the
		/// current consent then.
		/// </summary>
		public void OnConsentChanged(bool consent)
		{
			if (AdsSettings.IsMoPubReady() == false)
				return;

			if (consent == true)
				MoPubAndroid.PartnerApi.GrantConsent();
			else
				MoPubAndroid.PartnerApi.RevokeConsent();
		}

		private static float lastFetch;
		private static int fetchCalls;

		/// <summary>
		/// Counts Fetch calls under one second apart. Example: six calls 0.2 s apart give counts 1
		/// to 6; the sixth exceeds 5, so it returns true and starts DelayNextFetch. A gap of a
		/// second or more resets the count to 1.
		/// </summary>
		private static bool Overflow()
		{
			if (Time.unscaledTime - lastFetch < 1f)
				++fetchCalls;
			else
				fetchCalls = 1;

			lastFetch = Time.unscaledTime;

			if (fetchCalls > 5)
			{
				if (overflowing == false)
					instance.StartCoroutine(DelayNextFetch());

				return true;
			}

			return false;
		}

		/// <summary>
		/// After 10 seconds it clears the pause and retries; lastFetch is then old enough that the
		/// count restarts at 1.
		/// </summary>
		private static IEnumerator DelayNextFetch()
		{
			overflowing = true;
			yield return new WaitForSeconds(10f);
			overflowing = false;
			Fetch();
		}
	}
}
