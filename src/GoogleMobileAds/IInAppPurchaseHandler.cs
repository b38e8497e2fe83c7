/*
 * Declares shared contracts for the mobile ads library. The public part holds interfaces for
 * in-app purchase handling and its results, plus the AdPosition and Gender enums. The internal
 * part holds interfaces that platform clients implement for banners, interstitials, ad lifecycle
 * events and purchase callbacks.
 */
using GoogleMobileAds;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds
{
	namespace Api
	{
		public interface IInAppPurchaseHandler
		{
			void OnInAppPurchaseFinished(IInAppPurchaseResult result);
			
			bool IsValidPurchase(string sku);
			
			string AndroidPublicKey { get; }
		}
		
		public interface IInAppPurchaseResult
		{
			void FinishPurchase();
			
			string ProductId { get; }
		}
		
		public enum AdPosition
		{
			/// <summary>
			/// Explicit numbers fix each position's value regardless of declaration order.
			/// </summary>
			Top = 0,
			Bottom = 1,
			TopLeft = 2,
			TopRight = 3,
			BottomLeft = 4,
			BottomRight = 5
		}
		
		public enum Gender
		{
			Unknown,
			Male,
			Female
		}
	}
	namespace Common
	{
		/// <summary>
		/// Each method raises one ad lifecycle event; FireAdFailedToLoad also carries the failure
		/// message.
		/// </summary>
		internal interface IAdListener
		{
			void FireAdLoaded();
			
			void FireAdFailedToLoad(string message);
			
			void FireAdOpened();
			
			void FireAdClosing();
			
			void FireAdClosed();

			void FireAdLeftApplication();
		}
		
		internal interface IGoogleMobileAdsBannerClient
		{
			void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, GoogleMobileAds.Api.AdPosition position);
			
			void LoadAd(GoogleMobileAds.Api.AdRequest request);
			
			void ShowBannerView();
			
			void HideBannerView();
			
			void DestroyBannerView();
		}
		
		internal interface IGoogleMobileAdsInterstitialClient
		{
			void CreateInterstitialAd(string adUnitId);
			
			void LoadAd(GoogleMobileAds.Api.AdRequest request);
			
			bool IsLoaded();
			
			void ShowInterstitial();
			
			void DestroyInterstitial();
		
			void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
		}
		
		/// <summary>
		/// Internal counterpart of IInAppPurchaseHandler's two callbacks, with Fire-prefixed names.
		/// </summary>
		internal interface IInAppPurchaseListener
		{
			void FireOnInAppPurchaseFinished(GoogleMobileAds.Api.IInAppPurchaseResult result);
			
			bool FireIsValidPurchase(string sku);
		}
	}
}
