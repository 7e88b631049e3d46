/*
 * Keeps the question handle of an Activity-command message. Each method fetches one Question
 * request from that handle and fills it.
 */
using System;
using static Proto;
using UnityEngine;

namespace MsgPacket
{
	#region question
	class QuestionMsg : Base
	{
		protected IntPtr subPtr_;
		public QuestionMsg()
			: base( (int)Command.Activity )
		{
			subPtr_ = C2SActivity.get_question( Ptr );
		}
		public void QuestionRequest()
		{
			// The question request takes its data through an Empty layout, with notuse set to 0.
			IntPtr subPtr = C2SActivity.Question.get_question_req( subPtr_ );
			Empty.set_notuse( subPtr, 0 );
		}
		/// <summary>
		/// quesionRfid becomes question_refid and answerId becomes answer_index on the
		/// begin_question_req handle.
		/// </summary>
		public void SetQuestionAnswer( int quesionRfid, int answerId )
		{
			IntPtr subPtr = C2SActivity.Question.get_begin_question_req( subPtr_ );
			C2SActivity.Question.Answer.set_question_refid( subPtr, quesionRfid );
			C2SActivity.Question.Answer.set_answer_index( subPtr, answerId );
		}
		/// <summary>
		/// Here the question refid travels in the shared Index field of the amount_answer_req
		/// handle.
		/// </summary>
		public void SetQuestionAnswerByAmount( int questionRfid )
		{
			IntPtr subPtr = C2SActivity.Question.get_amount_answer_req( subPtr_ );
			Proto.Index.set_index( subPtr, questionRfid );
		}
		/// <summary>
		/// status is written through the shared Proto.Boolean layout on the question_status handle.
		/// </summary>
		public void SetStatusQuestion( bool status )
		{
			IntPtr subPtr = C2SActivity.Question.get_question_status( subPtr_ );
			Proto.Boolean.set_value( subPtr, status );
		}
	}
	#endregion
}
