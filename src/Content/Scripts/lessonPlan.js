// The student's lesson plan (School/Students/GetLessonPlan): lessons are added and removed per day
// and the whole plan is sent to EditLessonPlan as application/json (LessonPlanBinder):
// {ID, Days:[{ID, Name, OrderNumber, Lessons:[{ID, DayID, Name, OrderNumber}]}]} -> {IsStatusOk, ErrorMessage}.
(function ($) {
    var EMPTY = '00000000-0000-0000-0000-000000000000';
    var plan = $('#lesson-plan');

    plan.on('click', '.plan-add', function () {
        $(this).siblings('.plan-lessons').append(
            '<li><input type="text" class="plan-lesson" /> <button type="button" class="plan-remove" title="Usuń">×</button></li>');
        $(this).siblings('.plan-lessons').find('.plan-lesson').last().focus();
    });

    plan.on('click', '.plan-remove', function () {
        $(this).closest('li').remove();
    });

    // Lessons keep the order they have on the page; empty rows are left out.
    function toModel() {
        return {
            ID: plan.data('id') || EMPTY,
            Days: plan.find('.plan-day').map(function () {
                var day = $(this), order = 0;
                return {
                    ID: day.data('id'),
                    Name: day.data('name'),
                    OrderNumber: day.data('order'),
                    Lessons: day.find('.plan-lesson').map(function () {
                        var name = $.trim($(this).val());
                        if (!name) return null;
                        return { ID: EMPTY, DayID: day.data('id'), Name: name, OrderNumber: order++ };
                    }).get()
                };
            }).get()
        };
    }

    $('#plan-save').on('click', function () {
        $.ajax({ url: plan.data('url'), type: 'POST', contentType: 'application/json', data: JSON.stringify(toModel()) })
            .done(function (r) {
                if (r.IsStatusOk) {
                    // A new plan gets its ID on the server; the page is read again to carry it.
                    window.location.reload();
                } else {
                    $('#plan-message').text(r.ErrorMessage);
                }
            })
            .fail(function () { $('#plan-message').text('Błąd zapisu planu.'); });
    });
})(jQuery);
