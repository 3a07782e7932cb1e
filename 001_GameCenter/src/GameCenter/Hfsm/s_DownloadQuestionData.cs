/*
 * Downloads the question data that Questions.PrepareForDownload lists. The list is handed to
 * QuestionDataDownloader, whose callback turns the outcome into a success or failure event. An
 * empty list counts as success at once.
 */
using System;
using System.Collections.Generic;
using HFSM;
using UnityEngine;

namespace GameCenter.Hfsm
{
    public class s_DownloadQuestionData : State<GameCenterAI>
    {
        private void OnQuestionDataDownloadCallback( bool bSuccess, NetError error ) 
        {
            Debug.Log("----------- OnQuestionDataDownloadCallback: result = " + bSuccess + ", error = " + error);
            if ( bSuccess )
            {
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_DownloadQuestionDataSuccess );
            }
            else
            {
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_DownloadQuestionDataFail );    
            }          
        }

        public override void OnEnter( GameCenterAI main )
        {
			List<QuestionDataStatus> download_list = Common.Singleton<Questions>.Instance.PrepareForDownload();
			// A count of 0 skips the downloader entirely, so the success event is pushed during
			// OnEnter itself.
			if ( download_list.Count <= 0 )
				GameCenterAI.Instance.PushEvent( eHFSMEvents.e_DownloadQuestionDataSuccess );  //# just return if no new questions to download
			else
			{
				// Cleared first so that only this list is queued when start runs.
				QuestionDataDownloader.Instance.clear();
				QuestionDataDownloader.Instance.add( download_list );
				QuestionDataDownloader.Instance.start( OnQuestionDataDownloadCallback );
			}
        }

        public override void OnExecute( GameCenterAI main )
        {
        
        }


        public override void OnExit( GameCenterAI main )
        {          
        }

        public override void OnRegisterEvents( GameCenterAI main )
        {
        }
    }
}
